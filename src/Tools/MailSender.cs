/*
 * Sends a single message from From, with Subject and Body, to every trimmed address in
 * RecipientList, through an SmtpClient built from configuration defaults. When
 * GetConfigurationFromWebConfig is set and the configured smtp section delivers to a pickup
 * directory, that method and folder are copied onto the client before sending. Message and client
 * are both disposed afterwards.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Net.Configuration;
using System.Net.Mail;

namespace Tools
{
    /// <summary>Sends one mail to every recipient through the SMTP settings of web.config.</summary>
    public class MailSender
    {
        public List<string> RecipientList { get; set; }
        public string From { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public bool GetConfigurationFromWebConfig { get; set; }

        public void SendMail()
        {
            using (var message = new MailMessage { From = new MailAddress(From), Subject = Subject, Body = Body })
            using (var client = new SmtpClient())
            {
                // Mono's SmtpClient takes the host from web.config but not the delivery method.
                var smtp = ConfigurationManager.GetSection("system.net/mailSettings/smtp") as SmtpSection;
                // Only the pickup-directory case is copied; any other delivery method keeps what
                // the client read on its own.
                if (GetConfigurationFromWebConfig && smtp != null && smtp.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
                {
                    client.DeliveryMethod = smtp.DeliveryMethod;
                    client.PickupDirectoryLocation = smtp.SpecifiedPickupDirectory.PickupDirectoryLocation;
                }
                // A null RecipientList throws here. Each entry is trimmed before
                // MailAddressCollection parses it.
                foreach (string recipient in RecipientList)
                    message.To.Add(recipient.Trim());
                client.Send(message);
            }
        }
    }
}
