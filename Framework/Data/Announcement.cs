/*
 * An entity holding an announcement's header, text, date and Url.
 */
using System;

namespace Brarovo.Data
{
    public class Announcement : Entity
    {
        public string Header { get; set; }

        public string Text { get; set; }

        public DateTime Date { get; set; }

        public string Url { get; set; }
    }
}
