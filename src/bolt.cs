/*
 * Scrapes a lowercased page for a video address and a file name. GetVideoIdentification takes the
 * first thumbnail image in the page and rewrites its address into a cache-server .flv address.
 * GetVideoTitle turns the page title into a short underscore-joined name ending in .flv. The two
 * methods share no state and can be called in any order.
 */
using System;

namespace RennoLix
{
    class bolt
    {
        public string GetVideoIdentification(string StrHtml, string url)
        {
            string Output = "";
            string Temp = "";
            string RawUrl = "";

            int pos;
            int pos2 = 0;
            int poslast = 0;

            RawUrl = url.Replace("#", "");

            // Everything is matched and returned in lower case, so the markers below are written
            // in lower case.
            StrHtml = StrHtml.ToLower();
            RawUrl = RawUrl.ToLower();

            pos = RawUrl.LastIndexOf("/");
            RawUrl = RawUrl.Substring(pos, RawUrl.Length - pos);

            // find the first occurence of the thumbnail div
            pos = StrHtml.IndexOf("<div class=\"thumbnail\">");
            if (pos != -1)
            {
                poslast = StrHtml.IndexOf("</div>", pos);
                if (poslast != -1)
                {
                    // Keeps the text from the div tag up to, but not including, its closing tag.
                    Temp = StrHtml.Substring(pos, poslast - pos);
                    // perform some cleanup
                    Temp = Temp.Replace("\n", "");

                    pos2 = Temp.IndexOf("<img src=");
                    if (pos2 != -1)
                    {
                        // Searched from the img tag, so the first ".jpg" after it ends the address.
                        poslast = Temp.IndexOf(".jpg", pos2);
                        if (poslast != -1)
                        {
                            Temp = Temp.Substring(pos2, poslast - pos2);
                            Temp = Temp.Replace("<img src=", "");
                            Temp = Temp.Replace("\"", "");

                            // replace image by movie
                            Temp = Temp.Replace("image", "movie");

                            // replace mpg_3 by mpg
                            Temp = Temp.Replace("mpg_3","mpg");
                             
                            // add extension
                            Temp += ".flv";

                            // replace content server by cache server
                            Temp = Temp.Replace("http://content.bolt.com/", "http://pavcache03.bolt.com/");
                        }

                    }
                    // If no img tag or .jpg is found, Temp still holds the newline-free div text,
                    // and that is what is returned.
                    Output = Temp;

                }
            }
            return Output;
        }

        public string GetVideoTitle(string StrHtml)
        {
            int pos = 0;
            int poslast = 0;
            string Temp = "";

            StrHtml = StrHtml.ToLower();
            // find the first occurence of <title>
            pos = StrHtml.IndexOf("<title>");
            if (pos != -1)
            {
                poslast = StrHtml.IndexOf("</title>", pos);
                // Since <title> is 7 characters, the title text must be longer than 14 characters;
                // otherwise the method returns an empty string.
                if (poslast > pos + 21)
                {
                    Temp = StrHtml.Substring(pos, poslast - pos);
                    // perform some cleanup
                    Temp = Temp.Replace("<title>", "");
                    Temp = Temp.Replace("bolt", "");
                    // videos is removed before video so that no stray s is left behind.
                    Temp = Temp.Replace("videos", "");
                    Temp = Temp.Replace("video", "");
                    Temp = Temp.Replace("musique", "");
                    Temp = Temp.Replace("music", "");
                    Temp = Temp.Replace("rock", "");
                    Temp = Temp.Replace("chanson", "");
                    Temp = Temp.Replace("clip", "");
                    Temp = Temp.Replace("share your ", "");
                    Temp = Temp.Replace(" - ", " ");
                    Temp = Temp.Replace("(", "");
                    Temp = Temp.Replace(")", "");
                    Temp = Temp.Replace(",", "");
                    // A double space is removed outright, so the words it separated are joined.
                    Temp = Temp.Replace("  ", "");
                    // remove spaces at the beginning and the start
                    Temp = Temp.Trim();
                    Temp = Temp.Trim();
                    // remove quote sign
                    Temp = Temp.Replace("'", "");
                    // replace space by _
                    Temp = Temp.Replace(" ", "_");
                    // do not authorize double _
                    Temp = Temp.Replace("__", "_");
                    // do not authorize longer name than 26 characters
                    if (Temp.Length > 26)
                    {
                        // The single __ pass above turns ___ into __, not _; after this cut to 26
                        // characters, the .flv suffix makes the name at most 30 characters.
                        Temp = Temp.Substring(0, 26);
                    }
                    Temp += ".flv";                    
                }                
            }

            return Temp;
        }
    }
}
