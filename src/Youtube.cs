/*
 * Takes a file name and a video id from a page's HTML. GetVideoTitle cleans the title text, joins
 * it with underscores and truncates it. GetVideoIdentification slices out the text that follows
 * one of two markers. Both return an empty string when nothing matches.
 */
using System;

namespace RennoLix {
    class youtube {
        public string GetVideoTitle(string StrHtml) {
            int deb = 0, fin = 0;
            string res = "";
            StrHtml = StrHtml.ToLower();
            deb = StrHtml.IndexOf("<title>");
            if (deb != -1) {
                fin = StrHtml.IndexOf("</title>", deb);
                // The title text must exceed 14 characters, since the cut still includes the
                // seven-character opening tag.
                if (fin > deb + 21) {
                    res = StrHtml.Substring(deb, fin - deb);
                    res = res.Replace("<title>", "");
                    res = res.Replace("youtube", "");
                    res = res.Replace("-", "");
                    res = res.Trim();
                    res = res.Replace("'", "");
                    res = res.Replace(":", "");
                    res = res.Replace("\"", "");
                    res = res.Replace("/", "");
                    res = res.Replace(" ", "_");
                    res = res.Replace("__", "_");

                    if (res.Length > 26) {
                        res = res.Substring(0, 26);
                    }
                    res = res + ".flv";
                }
            }
            return res;
        }

        public string GetVideoIdentification(string StrHtml) {
            int deb = 0, fin = 0, skip = 21;
            string res = "";
            // Unlike the title, this page text is not lowercased, so both markers must match case
            // exactly. The variable skip holds the length of the marker that was found, 21 or 13.
            deb = StrHtml.IndexOf("player2.swf?video_id=");
            if (deb < 0) {
                deb = StrHtml.IndexOf("watch_ajax?v=");
                skip = 13;
            }
            // A marker found at position 0 is treated as not found.
            if (deb > 0) {
                fin = StrHtml.IndexOf("'", deb);
                if (fin > deb + 21) {
                    // Skips the marker that was found, and drops one more character before the
                    // closing quote.
                    res = StrHtml.Substring(deb + skip, fin - deb - skip - 1);
                    res = res.Replace("&amp;", "&");
                }
            }
            return res;
        }
    }
}
