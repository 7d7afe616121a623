/*
 * A result object that operations fill in and return; it starts unsuccessful, with empty strings
 * and zero counts.
 */
using System;

namespace IxleLix
{
    public class Response
    {
        public Response()
        {
            Success = false;
            Message = "";
            ReturnedID = 0;
            ReturnedString = "";
            AffectedCount = 0;

            // Both times start equal, so the elapsed time reads zero until the caller sets
            // TimeCompleted.
            TimeStarted = DateTime.Now;
            TimeCompleted = TimeStarted;
        }

        public bool Success { get; set; }
        public string Message { get; set; }
        public long ReturnedID { get; set; }
        public string ReturnedString { get; set; }
        public long AffectedCount { get; set; }
        public Exception Exception { get; set; }
        public DateTime TimeStarted { get; set; }
        public DateTime TimeCompleted { get; set; }
    }
}
