/*
 * A list of mail attachments in which every item added through the constructors or AddItem is
 * marked inline, set to Base64 transfer encoding and given a content ID, either supplied by the
 * caller or a new GUID string. Path-based entries go through GetAttachment, which opens the file
 * as an octet-stream attachment and copies its creation, last-write and last-access times into the
 * content disposition. Attachments passed in already built get the current time for all three
 * instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using System.Net.Mime;

namespace Fitness.Design.Classic
{
    public class Attachments:List<Attachment>
    {
        /// <summary>
        /// Starts empty; items come later through AddItem.
        /// </summary>
        public Attachments()
        {
            
        }
        public Attachments(string Path):base()
        {
            this.Add(GetAttachment( Guid.NewGuid().ToString(),Path.Trim()));
        }
        
        /// <param name="GuidKey">资源Global Unique Identifier (GUID)标志符。</param>
        public Attachments(string GuidKey,string Path)
            : base()
        {
            this.Add(GetAttachment(GuidKey.Trim() ,Path.Trim()));
        }
        public void AddItem(string Path)
        {
            this.Add(GetAttachment(Guid.NewGuid().ToString(),Path.Trim()));
        }
        public void AddItem(string GuidKey,string Path)
        {
            this.Add(GetAttachment(GuidKey.Trim(),Path.Trim()));
        }
        public void AddItem(Attachment Item)
        {
            // Any content ID the caller already set is replaced with a new GUID.
            Item.ContentId = Guid.NewGuid().ToString();
            Item.ContentDisposition.Inline = true;
            Item.TransferEncoding = TransferEncoding.Base64;

            ContentDisposition disposition = Item.ContentDisposition;
            disposition.CreationDate = System.DateTime.Now;
            disposition.ModificationDate = System.DateTime.Now;
            disposition.ReadDate = System.DateTime.Now;
            this.Add(Item);
        }
        
        /// <summary>
        /// Callers pass both arguments already trimmed, and the file's three times are read after
        /// the attachment is created.
        /// </summary>
        private static Attachment GetAttachment(string GuidKey, string FileName)
        {
            Attachment inline = new Attachment(FileName, MediaTypeNames.Application.Octet);
            inline.ContentId = GuidKey;
            inline.ContentDisposition.Inline = true;
            inline.TransferEncoding = TransferEncoding.Base64;

            ContentDisposition disposition = inline.ContentDisposition;
            disposition.CreationDate = System.IO.File.GetCreationTime(FileName);
            disposition.ModificationDate = System.IO.File.GetLastWriteTime(FileName);
            disposition.ReadDate = System.IO.File.GetLastAccessTime(FileName);
            return inline;
        }
        
    }
}
