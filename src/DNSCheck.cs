/*
 * Verifies that an IP address round-trips through DNS: the address is reverse-resolved to a host
 * name, that name is resolved forward again, and the check passes only if the original address is
 * among the results. Input that is not an IP address passes without any lookup, while resolution
 * failures mark the check as not conforming and set advice text.
 */
using System;
using System.Net;

namespace UFida.U8.PUB.DetectorTool
{
    public class DNSCheck : AbstractCheck
    {

        private string host;
        public DNSCheck()
        {
            this.title = "DNS解析检测";
            this.checkCategory = Category.Client;
        }

        [CheckProperty]
        public string HostName
        {
            get { return host; }
            set
            {

                string[] arr = value.Split(new char[] { ':' });
                if (arr.Length > 1)
                {
                    host = arr[0];
                }
                else
                {
                    host = value;
                }
            }
        }




        public override void Check()
        {

            try
            {
                IPAddress address = IPAddress.Parse(host);

                IPHostEntry reverseEntry = Dns.GetHostEntry(address);
                // The forward lookup uses the name returned by the reverse lookup, not the name
                // the user typed.
                IPHostEntry forwardEntry = Dns.GetHostEntry(reverseEntry.HostName);

                foreach (IPAddress forwardAddress in forwardEntry.AddressList)
                {
                    // Addresses are compared by their text form; the first match ends the check as
                    // passing.
                    if (forwardAddress.ToString() == address.ToString())
                    {
                        this.resultString = "DNS解析正常";
                        this.isConform = true;
                        return;
                    }
                }

                isConform = false;
                this.resultString = "DNS解析不正常";
                this.todoString = "请检查DNS服务器是否正常，IP与域名不匹配";
            }
            catch (FormatException ex)
            {
                // A name rather than an address was given, so no lookup runs and the check is
                // reported as passing.
                log.Error(ex.Message);
                //这个地方，证明输入的是机器名
                this.isConform =true;
                this.resultString = "DNS解析正常";
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                // Reached when either lookup cannot resolve.
                log.Error(ex.Message);
                this.isConform = false;
                this.resultString = "机器名无法解析";
                this.todoString = string.Format("请检查DNS服务器是否正常，或者机器名{0}是否拼写正常", this.host);
            }
            catch (System.Exception ex)
            {
                this.isConform = false;
                log.Error(ex.Message);
                this.resultString = "机器名无法解析";
                this.todoString = string.Format("DNS服务器产生如下异常：{0}\n请检查DNS服务器是否正常，或者机器名{1}是否拼写正常", ex.Message,this.host);
            }

        }
    }
}
