/*
 * Maps text to and from a fixed three-characters-per-symbol substitution code, and uses it to
 * check an id against a remote licence server. Encode swaps each known character for its
 * three-character code, and Decode reads the string back in three-character steps and swaps each
 * known code for its character. RequestLicCheck posts the id to LicCheckURL and scans the reply
 * for paired tags. It decodes each tag body and returns the decoded body that equals the id, or an
 * empty string. Encode and Decode share no state, and the only shared value is the URL field that
 * RequestLicCheck reads on each call.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Yahoo_Answers
{
    /// <summary>
    /// A static holder for the code table, held twice as the two mirrored switches in Decode and
    /// Encode, and for the licence request; no instance state exists, so every method can be called
    /// from anywhere without setup.
    /// </summary>
    public static class EncoDeco
    {
        /// <summary>
        /// The licence server that RequestLicCheck posts the id to.
        /// </summary>
        public static string LicCheckURL = "http://www.license-server.example/admin/xr32_client_regflow.php";

        /// <summary>
        /// Rebuilds plain text from a coded string by reading it three characters at a time, the
        /// reverse of Encode; for example "coeaq@" is read as "coe" then "aq@" and gives "a1".
        /// </summary>
        public static string Decode(string st)
        {


            // x is the start of the current three-character group and grows by 3 per pass, so it
            // is always 0, 3, 6 and so on.
            int x = 0;
            int st_length = 0;
            string temp_ch = "";
            string newst = "";

            x = 0;
            // Null and empty input both return the empty string before any Substring call, which
            // the do-while below needs because its body runs at least once.
            if ((st == null) || st.Length <= 0)
                return newst;

            st_length = st.Length;
            // A do-while is used because the empty case has already returned, so the string holds
            // at least one character when the first pass runs.
            do
            {
                // Substring(x, 3) throws ArgumentOutOfRangeException when fewer than three
                // characters remain, so the input length must be a multiple of 3; a
                // seven-character string fails on the third pass at x = 6.
                temp_ch = st.Substring(x, 3);
                // No default branch exists, so a group that matches no case keeps its three raw
                // characters and is appended unchanged, making the output longer than one
                // character per group.
                switch (temp_ch)
                {
                    case "coe":		    //a
                        temp_ch = "a";
                        break;
                    case "wer":		    //b
                        temp_ch = "b";
                        break;
                    case "ibq":		    //c
                        temp_ch = "c";
                        break;
                    case "am7":		    //d
                        temp_ch = "d";
                        break;
                    case "pm1":		    //e
                        temp_ch = "e";
                        break;
                    case "mop":		    //f
                        temp_ch = "f";
                        break;
                    case "9v4":		    //g
                        temp_ch = "g";
                        break;
                    case "qu6":		    //h
                        temp_ch = "h";
                        break;
                    case "zxc":		    //i
                        temp_ch = "i";
                        break;
                    case "4mp":		    //j
                        temp_ch = "j";
                        break;
                    case "f88":		    //k
                        temp_ch = "k";
                        break;
                    case "qe2":		    //l
                        temp_ch = "l";
                        break;
                    case "vbn":		    //m
                        temp_ch = "m";
                        break;
                    case "qwt":		    //n
                        temp_ch = "n";
                        break;
                    case "pl5":		    //o
                        temp_ch = "o";
                        break;
                    case "13s":		    //p
                        temp_ch = "p";
                        break;
                    case "c%l":		    //q
                        temp_ch = "q";
                        break;
                    case "w$w":		    //r
                        temp_ch = "r";
                        break;
                    case "6a@":		    //s
                        temp_ch = "s";
                        break;
                    case "!2&":		    //t
                        temp_ch = "t";
                        break;
                    case "(=c":		    //u
                        temp_ch = "u";
                        break;
                    case "wvf":		    //v
                        temp_ch = "v";
                        break;
                    case "dp0":		    //w
                        temp_ch = "w";
                        break;
                    case "w$-":		    //x
                        temp_ch = "x";
                        break;
                    case "vn&":		    //y
                        temp_ch = "y";
                        break;
                    case "c*4":		    //z
                        temp_ch = "z";
                        break;
                    case "aq@":		    //1
                        temp_ch = "1";
                        break;
                    case "902":		    //2
                        temp_ch = "2";
                        break;
                    case "2.&":		    //3
                        temp_ch = "3";
                        break;
                    case "/w!":		    //4
                        temp_ch = "4";
                        break;
                    case "|pq":		    //5
                        temp_ch = "5";
                        break;
                    case "ml|":		    //6
                        temp_ch = "6";
                        break;
                    case "t'?":		    //7
                        temp_ch = "7";
                        break;
                    case ">^s":		    //8
                        temp_ch = "8";
                        break;
                    case "<s^":		    //9
                        temp_ch = "9";
                        break;
                    case ";&c":		    //0
                        temp_ch = "0";
                        break;

                    case "$)c":		    //A
                        temp_ch = "A";
                        break;
                    case "-gt":		    //B
                        temp_ch = "B";
                        break;
                    case "|p*":		    //C
                        temp_ch = "C";
                        break;
                    // The escaped quote makes this a three-character key (digit, quote, letter);
                    // like every case, it must stay three characters long or it can never match a
                    // Substring of length 3.
                    case "1\"r":		//D
                        temp_ch = "D";
                        break;
                    case "c>:":		    //E
                        temp_ch = "E";
                        break;
                    case "@+x":		    //F
                        temp_ch = "F";
                        break;
                    case "v^a":		    //G
                        temp_ch = "G";
                        break;
                    case "]eE":		    //H
                        temp_ch = "H";
                        break;
                    case "aP0":		    //I
                        temp_ch = "I";
                        break;
                    case "{=1":		    //J
                        temp_ch = "J";
                        break;
                    case "cWv":		    //K
                        temp_ch = "K";
                        break;
                    case "cDc":		    //L
                        temp_ch = "L";
                        break;
                    case "*,!":		    //M
                        temp_ch = "M";
                        break;
                    case "fW\"":        //N
                        temp_ch = "N";
                        break;
                    case ".?T":		    //O
                        temp_ch = "O";
                        break;
                    case "%<8":		    //P
                        temp_ch = "P";
                        break;
                    case "@:a":		    //Q
                        temp_ch = "Q";
                        break;
                    case "&c$":		    //R
                        temp_ch = "R";
                        break;
                    case "WnY":		    //S
                        temp_ch = "S";
                        break;
                    case "{Sh":		    //T
                        temp_ch = "T";
                        break;
                    case "_%M":		    //U
                        temp_ch = "U";
                        break;
                    case "}'$":		    //V
                        temp_ch = "V";
                        break;
                    case "QlU":		    //W
                        temp_ch = "W";
                        break;
                    case "Im^":		    //X
                        temp_ch = "X";
                        break;
                    case "l|P":		    //Y
                        temp_ch = "Y";
                        break;
                    case ".>#":		    //Z
                        temp_ch = "Z";
                        break;
                    // In a regular C# literal this is three characters, a backslash, a quote and a
                    // closing bracket, so it fits the three-character step like the other keys.
                    case "\\\"]":		    // !
                        temp_ch = "!";
                        break;
                    case "cY,":		    // @
                        temp_ch = "@";
                        break;
                    case "x%B":		    // #
                        temp_ch = "#";
                        break;
                    case "a*v":		    // $
                        temp_ch = "$";
                        break;
                    case "'&T":		    // %
                        temp_ch = "%";
                        break;
                    case ";%R":		    // ^
                        temp_ch = "^";
                        break;
                    case "eG_":		    // &
                        temp_ch = "&";
                        break;
                    case "Z/e":		    // *
                        temp_ch = "*";
                        break;
                    case "rG\\":		// (
                        temp_ch = "(";
                        break;
                    case "]*F":		    // )
                        temp_ch = ")";
                        break;
                    case "@B*":		    // _
                        temp_ch = "_";
                        break;
                    case "+Hc":		    // -
                        temp_ch = "-";
                        break;
                    case "&|D":		    // =
                        temp_ch = "=";
                        break;
                    case "(:#":		    // +
                        temp_ch = "+";
                        break;
                    case "SlW":		    // [
                        temp_ch = "[";
                        break;
                    case "'QB":		    // ]
                        temp_ch = "]";
                        break;
                    case "{D>":		    // {
                        temp_ch = "{";
                        break;
                    case "+c%":		    // }
                        temp_ch = "}";
                        break;

                    case "(s:":		    // :
                        temp_ch = ":";
                        break;
                    case "^a(":		    // ;
                        temp_ch = ";";
                        break;
                    case "16.":		    // '
                        temp_ch = "'";
                        break;
                    case "s.*":		    // "
                        temp_ch = "\"";
                        break;
                    case "&?W":		    // ,
                        temp_ch = ",";
                        break;
                    case "GPQ":		    // .
                        temp_ch = ".";
                        break;
                    case "SK*":		    // <
                        temp_ch = "<";
                        break;
                    case "RL^":		    // >
                        temp_ch = ">";
                        break;
                    case "40C":		    // /
                        temp_ch = "/";
                        break;
                    case "?#9":		    // ?
                        temp_ch = "?";
                        break;
                    case "_?/":		    // \
                        temp_ch = "\\";
                        break;
                    case "(_@":		    // |
                        temp_ch = "|";
                        break;
                    case "=#B":		    //space
                        temp_ch = " ";
                        break;
                }
                // Repeated string concatenation builds the result one decoded piece at a time, in
                // the same order as the groups appear in the input.
                newst += temp_ch;
                // Stepping by 3 keeps the reads aligned with group boundaries; a single stray
                // character anywhere earlier would shift every later group out of line.
                x += 3;
            }
            while (x < st_length);
            return newst;
        }

        /// <summary>
        /// Replaces each character of the input with its three-character code, so text made only of
        /// table characters comes out exactly three times as long; for example "a1" becomes "coe"
        /// plus "aq@".
        /// </summary>
        public static string Encode(string st)
        {
            int x = 0;
            int st_length = 0;
            string temp_ch = "";
            string newst = "";

            // An empty string returns empty at once, which the do-while below needs because its
            // first Substring call would throw on a zero-length string.
            if (st != null && st.Length == 0)
                return newst;

            // The loop bound is the input length, since Encode consumes one character per pass,
            // unlike Decode's three.
            st_length = st.Length;

            do
            {
                // One character is taken per pass; a character outside the Basic Multilingual
                // Plane is stored as two UTF-16 units and is read as two separate passes.
                temp_ch = st.Substring(x, 1);
                // Characters not listed here, such as a tab, a newline, a backtick, a tilde or any
                // non-ASCII letter, fall through with no default and are appended as a single
                // character; Decode only gets the original back when every input character has a
                // case here, because a lone character shifts its three-character grouping.
                switch (temp_ch)
                {
                    case "a":		    //a
                        temp_ch = "coe";
                        break;
                    case "b":		    //b
                        temp_ch = "wer";
                        break;
                    case "c":		    //c
                        temp_ch = "ibq";
                        break;
                    case "d":		    //d
                        temp_ch = "am7";
                        break;
                    case "e":		    //e
                        temp_ch = "pm1";
                        break;
                    case "f":		    //f
                        temp_ch = "mop";
                        break;
                    case "g":		    //g
                        temp_ch = "9v4";
                        break;
                    case "h":		    //h
                        temp_ch = "qu6";
                        break;
                    case "i":		    //i
                        temp_ch = "zxc";
                        break;
                    case "j":		    //j
                        temp_ch = "4mp";
                        break;
                    case "k":		    //k
                        temp_ch = "f88";
                        break;
                    case "l":		    //l
                        temp_ch = "qe2";
                        break;
                    case "m":		    //m
                        temp_ch = "vbn";
                        break;
                    case "n":		    //n
                        temp_ch = "qwt";
                        break;
                    case "o":		    //o
                        temp_ch = "pl5";
                        break;
                    case "p":		    //p
                        temp_ch = "13s";
                        break;
                    case "q":		    //q
                        temp_ch = "c%l";
                        break;
                    case "r":		    //r
                        temp_ch = "w$w";
                        break;
                    case "s":		    //s
                        temp_ch = "6a@";
                        break;
                    case "t":		    //t
                        temp_ch = "!2&";
                        break;
                    case "u":		    //u
                        temp_ch = "(=c";
                        break;
                    case "v":		    //v
                        temp_ch = "wvf";
                        break;
                    case "w":		    //w
                        temp_ch = "dp0";
                        break;
                    case "x":		    //x
                        temp_ch = "w$-";
                        break;
                    case "y":		    //y
                        temp_ch = "vn&";
                        break;
                    case "z":		    //z
                        temp_ch = "c*4";
                        break;
                    case "1":		    //1
                        temp_ch = "aq@";
                        break;
                    case "2":		    //2
                        temp_ch = "902";
                        break;
                    case "3":		    //3
                        temp_ch = "2.&";
                        break;
                    case "4":		    //4
                        temp_ch = "/w!";
                        break;
                    case "5":		    //5
                        temp_ch = "|pq";
                        break;
                    case "6":		    //6
                        temp_ch = "ml|";
                        break;
                    case "7":		    //7
                        temp_ch = "t'?";
                        break;
                    case "8":		    //8
                        temp_ch = ">^s";
                        break;
                    case "9":		    //9
                        temp_ch = "<s^";
                        break;
                    case "0":		    //0
                        temp_ch = ";&c";
                        break;

                    case "A":		    //A
                        temp_ch = "$)c";
                        break;
                    case "B":		    //B
                        temp_ch = "-gt";
                        break;
                    case "C":		    //C
                        temp_ch = "|p*";
                        break;
                    case "D":		    //D
                        temp_ch = "1\"r";
                        break;
                    case "E":		    //E
                        temp_ch = "c>:";
                        break;
                    case "F":		    //F
                        temp_ch = "@+x";
                        break;
                    case "G":		    //G
                        temp_ch = "v^a";
                        break;
                    case "H":		    //H
                        temp_ch = "]eE";
                        break;
                    case "I":		    //I
                        temp_ch = "aP0";
                        break;
                    case "J":		    //J
                        temp_ch = "{=1";
                        break;
                    case "K":		    //K
                        temp_ch = "cWv";
                        break;
                    case "L":		    //L
                        temp_ch = "cDc";
                        break;
                    case "M":		    //M
                        temp_ch = "*,!";
                        break;
                    case "N":		    //N
                        temp_ch = "fW\"";
                        break;
                    case "O":		    //O
                        temp_ch = ".?T";
                        break;
                    case "P":		    //P
                        temp_ch = "%<8";
                        break;
                    case "Q":		    //Q
                        temp_ch = "@:a";
                        break;
                    case "R":		    //R
                        temp_ch = "&c$";
                        break;
                    case "S":		    //S
                        temp_ch = "WnY";
                        break;
                    case "T":		    //T
                        temp_ch = "{Sh";
                        break;
                    case "U":		    //U
                        temp_ch = "_%M";
                        break;
                    case "V":		    //V
                        temp_ch = "}'$";
                        break;
                    case "W":		    //W
                        temp_ch = "QlU";
                        break;
                    case "X":		    //X
                        temp_ch = "Im^";
                        break;
                    case "Y":		    //Y
                        temp_ch = "l|P";
                        break;
                    case "Z":		    //Z
                        temp_ch = ".>#";
                        break;
                    case "!":		    // !
                        // Each code on this side must equal the key of the matching case in
                        // Decode, character for character, or text passed through Encode and then
                        // Decode comes back different.
                        temp_ch = "\\\"]";
                        break;
                    case "@":		    // @
                        temp_ch = "cY,";
                        break;
                    case "#":		    // #
                        temp_ch = "x%B";
                        break;
                    case "$":		    // $
                        temp_ch = "a*v";
                        break;
                    case "%":		    // %
                        temp_ch = "'&T";
                        break;
                    case "^":		    // ^
                        temp_ch = ";%R";
                        break;
                    case "&":		    // &
                        temp_ch = "eG_";
                        break;
                    case "*":		    // *
                        temp_ch = "Z/e";
                        break;
                    case "(":		    // (
                        temp_ch = "rG\\";
                        break;
                    case ")":		    // )
                        temp_ch = "]*F";
                        break;
                    case "_":		    // _
                        temp_ch = "@B*";
                        break;
                    case "-":		    // -
                        temp_ch = "+Hc";
                        break;
                    case "=":		    // =
                        temp_ch = "&|D";
                        break;
                    case "+":		    // +
                        temp_ch = "(:#";
                        break;
                    case "[":		    // [
                        temp_ch = "SlW";
                        break;
                    case "]":		    // ]
                        temp_ch = "'QB";
                        break;
                    case "{":		    // {
                        temp_ch = "{D>";
                        break;
                    case "}":		    // }
                        temp_ch = "+c%";
                        break;

                    case ":":		    // :
                        temp_ch = "(s:";
                        break;
                    case ";":		    // ;
                        temp_ch = "^a(";
                        break;
                    case "'":		    // '
                        temp_ch = "16.";
                        break;
                    case "\"":		    // "
                        temp_ch = "s.*";
                        break;
                    case ",":		    // ,
                        temp_ch = "&?W";
                        break;
                    case ".":		    // .
                        temp_ch = "GPQ";
                        break;
                    case "<":		    // <
                        temp_ch = "SK*";
                        break;
                    case ">":		    // >
                        temp_ch = "RL^";
                        break;
                    case "/":		    // /
                        temp_ch = "40C";
                        break;
                    case "?":		    // ?
                        temp_ch = "?#9";
                        break;
                    case "\\":		    // \
                        temp_ch = "_?/";
                        break;
                    case "|":		    // |
                        temp_ch = "(_@";
                        break;

                    case " ":		    //space
                        temp_ch = "=#B";
                        break;
                }
                // The code, or the unmapped character itself, is appended in input order, so the
                // output order follows the input order.
                newst += temp_ch;
                // x moves one character per pass, so the loop runs exactly st.Length times.
                x++;
            } while (x < st_length);

            return newst;
        }

        /// <summary>
        /// Posts the id to the licence server, then returns the id when the reply holds a tag whose
        /// body decodes to that id, and an empty string otherwise, including on any network or
        /// parse failure.
        /// </summary>
        public static string RequestLicCheck(string id)
        {
            // error holds the still-encoded tag body that matched; it stays empty when nothing
            // matches, and Decode("") then returns "".
            string error = String.Empty;
            try
            {
                // regGuardREGURL receives the raw response body and stays empty when the request
                // fails or the status is not OK, so the tag scan below then finds no matches.
                string regGuardREGURL = String.Empty;
                string strPOST = String.Empty;

                // check license key

                strPOST = "id=" + id;
                // ASCII encoding turns every non-ASCII character of the id into '?', and the id is
                // placed after "id=" with no URL escaping, so the server receives the id unchanged
                // only for plain ASCII text without form-reserved characters such as '&' or '='.
                System.Text.ASCIIEncoding encoding3 = new System.Text.ASCIIEncoding();
                byte[] postData3 = encoding3.GetBytes(strPOST);
                // Prepare web request...
                HttpWebRequest myHttpWebRequest13;
                // Create throws on a malformed URL or an unsupported scheme in LicCheckURL; that
                // case returns "" at once, the same value a failed check gives.
                try
                {
                    myHttpWebRequest13 = (HttpWebRequest)HttpWebRequest.Create(LicCheckURL);
                }
                catch
                {
                    return "";
                }
                // MaxIdleTime is in milliseconds, so a one-millisecond limit lets the shared
                // service point drop the pooled connection almost as soon as it goes idle, even
                // though KeepAlive is set below.
                myHttpWebRequest13.ServicePoint.MaxIdleTime = 1;
                myHttpWebRequest13.ContentType = "application/x-www-form-urlencoded";
                myHttpWebRequest13.Headers.Add(HttpRequestHeader.AcceptCharset, "ISO-8859-1,utf-8");
                myHttpWebRequest13.KeepAlive = true;
                myHttpWebRequest13.Headers.Set("Pragma", "no-cache");
                // DefaultCredentials sends the current Windows user's credentials only when the
                // server asks for authentication.
                myHttpWebRequest13.Credentials = CredentialCache.DefaultCredentials;
                myHttpWebRequest13.Method = "POST";
                // ContentLength must equal the number of bytes written to the request stream, here
                // the length of the ASCII-encoded "id=" string.
                myHttpWebRequest13.ContentLength = postData3.Length;
                try
                {
                    // Writing and closing the request stream before GetResponse sends the body;
                    // reversing these steps would leave the POST without its data.
                    Stream newStream = myHttpWebRequest13.GetRequestStream();
                    newStream.Write(postData3, 0, postData3.Length);
                    newStream.Close();

                    // GetResponse throws a WebException for error statuses and network failures;
                    // the empty catch below swallows it, so regGuardREGURL stays empty and the
                    // method ends up returning "".
                    HttpWebResponse webresponse3 = (HttpWebResponse)myHttpWebRequest13.GetResponse();
                    // Only a 200 response has its body read; for any other status that gets this
                    // far, the body is ignored and the response is left to be collected.
                    if (webresponse3.StatusCode == HttpStatusCode.OK)
                    {
                        Stream stream3 = webresponse3.GetResponseStream();
                        // The body is always read as UTF-8, whatever charset the server names in
                        // its headers.
                        StreamReader sr = new StreamReader(stream3, System.Text.Encoding.GetEncoding("UTF-8"));
                        regGuardREGURL = sr.ReadToEnd();
                        sr.Close();
                        webresponse3.Close();
                    }
                }
                catch
                {
                }
                // Matches a tag pair such as "<r>body</r>" in which the closing name must equal
                // the opening name through the \k backreference. With one named group listed
                // before the other, group 1 is the tag name and group 2 is the body. The greedy
                // ".*" stops at line breaks and, on one line, runs to the last closing tag with
                // the same name.
                Regex regex13 = new Regex(@"<(?<email>\w*)>(?<text>.*)</\k<email>>",
                                    RegexOptions.IgnoreCase | RegexOptions.Compiled
                                    );
                // Walks each non-overlapping tag match in document order; with an empty body the
                // first Match fails and the loop never runs.
                for (Match match13 = regex13.Match(regGuardREGURL); match13.Success; match13 = match13.NextMatch())
                {
                    // The body is decoded before the comparison because the server sends it in
                    // coded form. For example, with id "a" and a reply of "<r>coe</r>",
                    // Decode("coe") gives "a", which equals the id. A body whose length is not a
                    // multiple of 3 makes Decode throw, which jumps to the outer catch.
                    if (Decode(match13.Groups[2].Value) == id)
                    {
                        // The still-encoded body is kept, and the first matching tag wins because
                        // of the break.
                        error = match13.Groups[2].Value;
                        break;
                    }
                }

                // Decoding the kept body gives back a string equal to the id, so the method
                // returns either the id itself or "" when no tag matched.
                return Decode(error);
            }
            catch (Exception)
            {
                // Any exception thrown after the request is built, including one from Decode
                // inside the loop, ends here; error is still empty then, because the loop breaks
                // right after setting it, so this returns "".
                return Decode(error);
            }
        }

    }
}
