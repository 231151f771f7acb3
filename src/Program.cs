/*
 * Downloads a keyword-statistics page for one search term and reads the tables inside each div of
 * class box_05 as one flat run of cells. It groups every seven cells into a BaiduKeyWord and
 * prints the number, keyword and two counts of each. This works only if every row has exactly
 * seven th/td cells in a fixed column order, with the first seven cells forming a header.
 */
using HtmlAgilityPack;
using ScrapySharp.Extensions;
using ScrapySharp.Network;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;


namespace BaiduTools
{
    class Program
    {
        static void Main(string[] args)
        {

            var keyWord = "王小明";

            // The term is URL-encoded so that non-ASCII characters stay valid in the path segment.
            var url = string.Format("http://ci.aizhan.com/{0}/", HttpUtility.UrlEncode(keyWord));
            var uri = new Uri(url);

            var browser = new ScrapingBrowser();
            var html = browser.DownloadString(uri);

            // SelectNodes then gives an empty collection, not null, where nothing matches.
            var htmlDocument = new HtmlDocument { OptionEmptyCollection = true };
            htmlDocument.LoadHtml(html);

            var dataNodes = htmlDocument.DocumentNode.CssSelect("div.box_05");

            foreach (var dataNode in dataNodes)
            {
                // Flattens tables, rows and cells in document order into one sequence, so row
                // boundaries are lost. Only CellText is used below.
                var data = (from table in dataNode.SelectNodes(".//table")
                            from row in table.SelectNodes("tr")
                            from cell in row.SelectNodes("th|td")
                            select new
                            {
                                Table = table.Id,
                                CellText = cell.InnerText,
                                RowHtml = row.InnerHtml
                            });

                List<BaiduKeyWord> lstKeyWord=new List<BaiduKeyWord>();
                var dataList=data.ToList();


                int offset=7;
                // Integer division drops leftover cells. For example, 23 cells give 3 groups, and
                // starting j at 1 reads cells 7 to 20, skipping group 0 (the header) and cells 21
                // and 22.
                int groupCount=dataList.Count/offset;

                for (int j = 1; j < groupCount; j++)
                {

                    var begin = j*offset;
                    var values = dataList.GetRange(begin, offset);

                    BaiduKeyWord wkey=new BaiduKeyWord();

                    // Cells 0 to 5 fill properties, and cell 6 is ignored. Convert.ToInt32 throws
                    // on text that is not a plain integer, which ends the program.
                    for (int i = 0; i < offset; i++)
                    {
                        if (i == 0)
                        {
                            wkey.Id = Convert.ToInt32(values[i].CellText);
                        }
                        if (i == 1)
                        {
                            wkey.KeyWord = values[i].CellText;
                        }
                        if (i == 2)
                        {
                            wkey.SearchCount = Convert.ToInt32(values[i].CellText);
                        }
                        if (i == 3)
                        {
                            wkey.IncludeCount = Convert.ToInt32(values[i].CellText);
                        }
                        if (i == 4)
                        {
                            wkey.FirstItem= values[i].CellText;
                        }
                        if (i == 5)
                        {
                            wkey.SecondItem= values[i].CellText;
                        }

                    }

                    lstKeyWord.Add(wkey);
                }



                foreach (var item in lstKeyWord)
                {
                    Console.WriteLine("{0}: {1}:{2}:{3}", item.Id, item.KeyWord, item.SearchCount, item.IncludeCount);
                }


            }


            // Waits for input so the printed output stays visible.
            Console.Read();

        }
    }
}
