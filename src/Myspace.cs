/*
 * Builds a video address and a file name from a page's HTML, which is lowercased first.
 * GetVideoIdentificationMySpace builds a .flv address from the text assigned to m, and
 * GetVideoTitle turns the title element into a short .flv name joined with underscores. Each
 * returns an empty string when its start marker is absent.
 */
using System;

namespace RennoLix {
    class myspace {
        public string GetVideoIdentificationMySpace(string StrHtml) {
            string res = "";
            string mintmp = "";
            string mintmp1 = "";
            string mintmp2 = "";
            string computedmin1 = "";
            string computedmin2 = "";
            int deb = 0;
            int fin = 0;
            int len = 0;
            int l = 0;
            StrHtml = StrHtml.ToLower();

            deb = StrHtml.IndexOf("var m =");
            if (deb != -1) {
                // The text from the marker up to the next semicolon is kept, then the marker,
                // "quot;" pieces, ampersands and spaces are stripped from it to leave the id.
                fin = StrHtml.IndexOf(";", deb);
                mintmp = StrHtml.Substring(deb, fin - deb);

                mintmp = mintmp.Replace("var m =", "");
                mintmp = mintmp.Replace("quot;", "");
                mintmp = mintmp.Replace("m=", "");
                mintmp = mintmp.Replace("&", "");
                mintmp = mintmp.Replace("quot;", "");
                mintmp = mintmp.Replace(" ", "");

                // The first-level folder comes from everything but the last five characters,
                // taking at most seven of them. The loop pads a shorter one with zeros on the
                // left: id "1234567" leaves "12", which becomes "0000012", while a longer one
                // keeps only its first seven characters.
                len = mintmp.Length;
                mintmp1 = mintmp.Substring(0, len - 5);

                for (int i = 7; i > 0; i--) {
                    if (mintmp1.Length < i) {
                        mintmp2 = mintmp2 + "0";
                    } else {
                        mintmp2 = mintmp2 + mintmp1.Substring(l, 1);
                        l += 1;
                    }
                }

                mintmp1 = mintmp2;
                // The two deeper folders read the id's last four characters backwards in pairs:
                // for "123456789012" they are "21" and "09".
                computedmin1 = mintmp.Substring(mintmp.Length - 1, 1) + mintmp.Substring(mintmp.Length - 2, 1);
                computedmin2 = mintmp.Substring(mintmp.Length - 3, 1) + mintmp.Substring(mintmp.Length - 4, 1);

                res = "http://content.movies.myspace.com/" + mintmp1 + "/" + computedmin1 + "/" + computedmin2 + "/" + mintmp + ".flv";
            }

            return res;
        }

        public string GetVideoTitle(string StrHtml) {
            int deb = 0, fin = 0;
            string res = "";
            StrHtml = StrHtml.ToLower();
            deb = StrHtml.IndexOf("<title>");
            if (deb != -1) {
                fin = StrHtml.IndexOf("</title>", deb);
                // Needs more than 14 characters of title text, because the cut still includes the
                // seven-character opening tag.
                if (fin > deb + 21) {
                    res = StrHtml.Substring(deb, fin - deb);
                    res = res.Replace("<title>", "");
                    res = res.Replace("myspace videos", "");
                    res = res.Replace(":", "");
                    res = res.Replace(".", "");
                    res = res.Replace("-", "");

                    // Text from the first "by" onward is dropped before spaces become underscores
                    // and the name is capped at 26 characters.
                    deb = res.IndexOf("by");
                    if (deb != -1)
                        res = res.Substring(0, deb);

                    res = res.Trim();
                    res = res.Replace("'", "");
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

    }
}
