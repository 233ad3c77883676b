/*
 * Carries an update check reply: an error code and message, or the latest version and download URL
 * for two components, plus text.
 */
using System;

namespace dranolix
{
    public class CheckUpdateModel
    {
        public String errorMessage { get; set; }
        public String errorCode { get; set; }

        public String lastetVersionDownloadUrl { get; set; }
        public String lastestVersion { get; set; }

        public String lastetGUIVersionDownloadUrl { get; set; }
        public String lastestGUIVersion { get; set; }

        public String text { get; set; }
    }
}
