/*
 * Sends a high-priority HTML email through SMTP settings read from appSettings: the sender
 * address, its password (passed through clsDecrypt.Decrypt), host, port and SSL flag. The three
 * SentEmail overloads repeat the same steps and differ only in recipients: a given address, the
 * sender's own address, or a given address plus a cc. Each builds an SmtpClient and a MailMessage,
 * attaches the text as a text/html alternate view, sends, and disposes both. Any failure is
 * rethrown as a plain Exception carrying only the original message, so the inner exception and its
 * stack trace are not kept.
 */
using System;
using System.Configuration;
using System.Net;
using System.Net.Mail;

public class clsSentMail
{
    public static void SentEmail(string toEmail, string head, string msg)
    {
        try
        {
            var fromEmail = ConfigurationManager.AppSettings["fromEmail"];
            var fromEmailPass = clsDecrypt.Decrypt(ConfigurationManager.AppSettings["fromEmailPass"]);
            var smtpAddress = ConfigurationManager.AppSettings["smtpAddress"];
            // portNo and sslEnabled are read as strings and only parsed when the client is built.
            var portNo = ConfigurationManager.AppSettings["portNo"];
            var sslEnabled = ConfigurationManager.AppSettings["sslEnabled"];
            var SMTPUserInfo = new NetworkCredential(fromEmail, fromEmailPass);
            // Object initializers assign in the listed order, so Credentials is set after
            // UseDefaultCredentials. int.Parse and bool.Parse throw when portNo or sslEnabled is
            // missing or malformed; bool.Parse accepts True or False in any letter case.
            var smtp = new SmtpClient
                           {
                               Host = smtpAddress,
                               Port = int.Parse(portNo),
                               UseDefaultCredentials = true,
                               Credentials = SMTPUserInfo,
                               EnableSsl = bool.Parse(sslEnabled),
                               DeliveryMethod = SmtpDeliveryMethod.Network
                           };

            // The Body itself stays empty; the message text travels only in the HTML alternate
            // view added below.
            var message = new MailMessage
                              {
                                  Priority = MailPriority.High,
                                  From = new MailAddress(fromEmail),
                                  Subject = head,
                                  IsBodyHtml = true,
                              };

            // MailAddressCollection.Add parses the string, so several addresses separated by
            // commas are accepted.
            message.To.Add(toEmail);

            AlternateView htmlView = AlternateView.CreateAlternateViewFromString(msg, contentEncoding: null,
                                                                                 mediaType: "text/html");
            message.AlternateViews.Add(htmlView);

            // The two using statements dispose the client and the message after Send, also when
            // Send throws.
            using (smtp) using (message) smtp.Send(message);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    /// <summary>
    /// This overload mails the sender's own address.
    /// </summary>
    public static void SentEmail(string head, string msg)
    {
        try
        {
            var fromEmail = ConfigurationManager.AppSettings["fromEmail"];
            var fromEmailPass = clsDecrypt.Decrypt(ConfigurationManager.AppSettings["fromEmailPass"]);
            var smtpAddress = ConfigurationManager.AppSettings["smtpAddress"];
            var portNo = ConfigurationManager.AppSettings["portNo"];
            var sslEnabled = ConfigurationManager.AppSettings["sslEnabled"];
            var SMTPUserInfo = new NetworkCredential(fromEmail, fromEmailPass);
            var smtp = new SmtpClient
            {
                Host = smtpAddress,
                Port = int.Parse(portNo),
                UseDefaultCredentials = false,
                Credentials = SMTPUserInfo,
                EnableSsl = bool.Parse(sslEnabled),
                DeliveryMethod = SmtpDeliveryMethod.Network
            };

            var message = new MailMessage
            {
                Priority = MailPriority.High,
                From = new MailAddress(fromEmail),
                Subject = head,
                IsBodyHtml = true,
            };

            // Sender and recipient are the same configured address.
            message.To.Add(fromEmail);

            AlternateView htmlView = AlternateView.CreateAlternateViewFromString(msg, contentEncoding: null,
                                                                                 mediaType: "text/html");
            message.AlternateViews.Add(htmlView);

            using (smtp) using (message) smtp.Send(message);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    public static void SentEmail(string toEmail, string cc, string head, string msg)
    {
        try
        {
            var fromEmail = ConfigurationManager.AppSettings["fromEmail"];
            var fromEmailPass = clsDecrypt.Decrypt(ConfigurationManager.AppSettings["fromEmailPass"]);
            var smtpAddress = ConfigurationManager.AppSettings["smtpAddress"];
            var portNo = ConfigurationManager.AppSettings["portNo"];
            var sslEnabled = ConfigurationManager.AppSettings["sslEnabled"];
            var SMTPUserInfo = new NetworkCredential(fromEmail, fromEmailPass);
            var smtp = new SmtpClient
                           {
                               Host = smtpAddress,
                               Port = int.Parse(portNo),
                               UseDefaultCredentials = true,
                               Credentials = SMTPUserInfo,
                               EnableSsl = bool.Parse(sslEnabled),
                               DeliveryMethod = SmtpDeliveryMethod.Network
                           };

            var message = new MailMessage
                              {
                                  Priority = MailPriority.High,
                                  From = new MailAddress(fromEmail),
                                  Subject = head,
                                  IsBodyHtml = true,
                              };
            // cc is parsed like toEmail and may also hold several comma-separated addresses; a
            // null or empty cc makes Add throw.
            message.CC.Add(cc);
            message.To.Add(toEmail);


            AlternateView htmlView = AlternateView.CreateAlternateViewFromString(msg, contentEncoding: null,
                                                                                 mediaType: "text/html");
            message.AlternateViews.Add(htmlView);

            using (smtp) using (message) smtp.Send(message);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }
}
