/*
 * Scrapes a lowercased page for the video address held in its flashvars value, and for a file name
 * built from the page title. The title cleanup matches the bolt class, except that it strips
 * dailymotion instead of bolt.
 */
using System;

namespace RennoLix
{
    class dailymotion
    {
        public string GetVideoIdentification(string StrHtml)
        {
            string Output = "";
            string Temp = "";
            int pos = 0;
            int poslast = 0;

            StrHtml = StrHtml.ToLower();

            // find the first occurence of "flashvars="
            pos = StrHtml.IndexOf("flashvars=");
            // The last flashvars occurrence in the page is the one used.
            pos = StrHtml.LastIndexOf("flashvars=");
            if (pos != -1)
            {
                // The value runs up to the first & after it, so only the first flashvars parameter
                // is kept.
                poslast = StrHtml.IndexOf("&", pos);
                if (poslast != -1)
                {
                    Temp = StrHtml.Substring(pos, poslast - pos);
                    // perform some cleanup
                    Temp = Temp.Replace("flashvars=", "");
                    // Removing url= leaves the escaped address.
                    Temp = Temp.Replace("url=", "");
                    Temp = Temp.Replace("\"", "");
                    Temp = Temp.Replace("%3a", ":");
                    Temp = Temp.Replace("%2f", "/");
                    Temp = Temp.Replace("%3f", "?");
                    Temp = Temp.Replace("%3d", "=");
                    Temp = Temp.Replace(" ", "");
                    if (Temp.EndsWith(".flv"))
                    {
                        Temp = Temp.Substring(0, Temp.Length - 4);
                    }
                    // The method returns an empty string when flashvars= or a following & is
                    // absent.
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
                // The title text after <title> must exceed 14 characters, or an empty string is
                // returned.
                if (poslast > pos + 21)
                {
                    Temp = StrHtml.Substring(pos, poslast - pos);
                    // perform some cleanup
                    Temp = Temp.Replace("<title>", "");
                    Temp = Temp.Replace("dailymotion", "");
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
                    // Removing double spaces joins the words on either side.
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
                        // Names are cut to 26 characters, so with .flv they are at most 30; a cut
                        // name may end in an underscore.
                        Temp = Temp.Substring(0, 26);
                    }
                    Temp += ".flv";                    
                }                
            }

            return Temp;
        }
    }
}
