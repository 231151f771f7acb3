// Stand-in for the ScrapySharp package, which NuGet here does not serve: only the two members
// that src/Program.cs calls, done with HttpClient and HtmlAgilityPack.
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace ScrapySharp.Network
{
    public class ScrapingBrowser
    {
        // A plain GET; HttpClient decodes the body by its charset and honours http_proxy.
        public string DownloadString(Uri url)
        {
            using (var client = new HttpClient())
            {
                return client.GetStringAsync(url).GetAwaiter().GetResult();
            }
        }
    }
}

namespace ScrapySharp.Extensions
{
    public static class CssQueryExtensions
    {
        // Takes the selector form the program uses, tag.class: the descendants with that tag name
        // that carry every listed class.
        public static IEnumerable<HtmlNode> CssSelect(this HtmlNode node, string expression)
        {
            var parts = expression.Split('.');
            return node.Descendants(parts[0]).Where(n => parts.Skip(1).All(n.HasClass));
        }
    }
}
