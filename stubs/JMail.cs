// 代替 Dimac.JMail（JMail 组件，无包源可取）：Smtp.Send 把邮件交给 System.Net.Mail.SmtpClient 发出。
// Stands in for the Dimac JMail component; mail goes out through System.Net.Mail.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace Dimac.JMail
{
    public enum SmtpAuthentication
    {
        None,
        AUTH_LOGIN,
        httpauthBasicCurrent
    }

    public class Address
    {
        public Address(string email)
        {
            Email = email;
        }

        public string Email { get; set; }

        public static implicit operator Address(string email)
        {
            return new Address(email);
        }
    }

    public class AddressList : List<Address>
    {
    }

    public class Message
    {
        public Message()
        {
            To = new AddressList();
        }

        public Encoding Charset { get; set; }
        public Address From { get; set; }
        public AddressList To { get; set; }
        public string Subject { get; set; }
        public string BodyHtml { get; set; }
        public DateTime Date { get; set; }
    }

    public class Smtp
    {
        public Smtp()
        {
            Port = 25;
        }

        public SmtpAuthentication Authentication { get; set; }
        public string HostName { get; set; }
        public string Domain { get; set; }
        public object LogStream { get; set; }
        public string Password { get; set; }
        public int Port { get; set; }
        public string UserName { get; set; }

        /// <summary>
        /// Message.Date is not copied into the outgoing mail in this stub, unlike JMail, where it
        /// sets the message's date.
        /// </summary>
        public void Send(Message message)
        {
            Encoding charset = message.Charset ?? Encoding.UTF8;
            using (MailMessage mail = new MailMessage())
            {
                mail.From = new MailAddress(message.From.Email);
                foreach (Address to in message.To)
                {
                    mail.To.Add(new MailAddress(to.Email));
                }
                mail.Subject = message.Subject;
                mail.SubjectEncoding = charset;
                mail.Body = message.BodyHtml;
                mail.BodyEncoding = charset;
                mail.IsBodyHtml = true;

                SmtpClient client = new SmtpClient(HostName, Port);
                if (Authentication != SmtpAuthentication.None && !string.IsNullOrEmpty(UserName))
                {
                    client.Credentials = new NetworkCredential(UserName, Password);
                }
                client.Send(mail);
            }
        }
    }
}
