// Stand-in for the maker's mail library CalmeVik.Net.EMail (class MailClient), which cannot be had: a small
// POP3 client with the members the online updater calls. Connect logs in (USER/PASS); ReceiveEmailFile
// looks through the mailbox, newest first, for a message from the trusted sender (BelieveMalil) carrying
// an attachment of the given name, and saves that attachment (base64 or plain) to a file.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace CalmeVik.Net.EMail
{
    public class MailClient
    {
        public string Name;
        public string Server;
        public int Port = 110;
        /// <summary>Sender whose mail is trusted.</summary>
        public string BelieveMalil;
        public string Password;

        private TcpClient client;
        private StreamReader reader;
        private StreamWriter writer;

        public bool Connect()
        {
            try
            {
                client = new TcpClient(Server, Port);
                NetworkStream stream = client.GetStream();
                reader = new StreamReader(stream, Encoding.ASCII);
                writer = new StreamWriter(stream, Encoding.ASCII);
                writer.NewLine = "\r\n";
                writer.AutoFlush = true;
                return IsOk(reader.ReadLine()) && IsOk(Send("USER " + Name)) && IsOk(Send("PASS " + Password));
            }
            catch
            {
                Close();
                return false;
            }
        }

        public bool ReceiveEmailFile(string fileName, string saveFile)
        {
            try
            {
                string stat = Send("STAT");
                if (!IsOk(stat))
                    return false;
                int count = int.Parse(stat.Split(' ')[1]);
                for (int i = count; i > 0; i--)
                {
                    if (!IsOk(Send("RETR " + i)))
                        continue;
                    string mail = ReadMultiLine();
                    if (!string.IsNullOrEmpty(BelieveMalil) && !Regex.IsMatch(mail, @"^From:.*" + Regex.Escape(BelieveMalil), RegexOptions.Multiline | RegexOptions.IgnoreCase))
                        continue;
                    byte[] data = GetAttachment(mail, fileName);
                    if (data != null)
                    {
                        File.WriteAllBytes(saveFile, data);
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
            finally
            {
                Close();
            }
        }

        static byte[] GetAttachment(string mail, string fileName)
        {
            // A MIME part: its headers name the file, a blank line, then the body up to the next boundary.
            Match m = Regex.Match(mail, @"name=""?" + Regex.Escape(fileName) + @"""?[^\r\n]*\r\n(?:[^\r\n]+\r\n)*\r\n(.*?)\r\n--", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            if (!m.Success)
                return null;
            string head = mail.Substring(0, m.Groups[1].Index);
            string body = m.Groups[1].Value;
            int part = head.LastIndexOf("\r\n--");
            if (Regex.IsMatch(head.Substring(part < 0 ? 0 : part), "Content-Transfer-Encoding:\\s*base64", RegexOptions.IgnoreCase))
                return Convert.FromBase64String(Regex.Replace(body, @"\s", ""));
            return Encoding.UTF8.GetBytes(body);
        }

        string Send(string command)
        {
            writer.WriteLine(command);
            return reader.ReadLine();
        }

        string ReadMultiLine()
        {
            StringBuilder sb = new StringBuilder();
            string line;
            while ((line = reader.ReadLine()) != null && line != ".")
                sb.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
            return sb.ToString();
        }

        static bool IsOk(string reply)
        {
            return reply != null && reply.StartsWith("+OK");
        }

        void Close()
        {
            if (client == null)
                return;
            try { writer.WriteLine("QUIT"); } catch { }
            client.Close();
            client = null;
        }
    }
}
