/*
 * Holds one email account's settings: login, sender address, SMTP host, port and SSL flag, and
 * whether it is the default entry.
 */
using System;
namespace Fitness.Design.Classic.Editor
{
    /// <summary>
    /// Serializable so a list of these can go through Tools.SerializeObject when saved.
    /// </summary>
    [Serializable()]
    public class ConfigData
    {
        public Guid ID { get; set; }
        public string UserCaption { get; set; }

        public string UserName { get; set; }
        public string PassWord { get; set; }
        public string EmailAdd { get; set; }
        public string SMTPAdd { get; set; }
        public int SMTPPort { get; set; }
        public bool Default { get; set; }
        public bool EnableSsl { get; set; }
    }
}
