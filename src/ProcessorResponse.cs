/*
 * Plain data holders that MsoWS fills from web-service replies. ProcessorResponse carries one
 * call's outcome, IDs, timing values and optional customer, order and invoices. ProcessorOrder
 * describes one job with its key/value items and status flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxleLix
{
    public class ProcessorResponse
    {
        public bool Success { get; set; }
        public string Message { get; set; }

        public long OrderID { get; set; }
        public long CustomerID { get; set; }
        public string SessionToken { get; set; }
        public DateTime ServerTime { get; set; }
        /// <summary>
        /// Copied from the server reply, or set to 120 by MsoWS after a local upload failure.
        /// </summary>
        public int WaitSeconds { get; set; }
        //active processors
        public int ActiveProcessors { get; set; }           //1.7.3g replace Page with ActiveProcessors for client
        /// <summary>
        /// Customer and Order stay null unless MsoWS received a positive OrderID with order data.
        /// </summary>
        public ProcessorCustomer Customer = null;
        public ProcessorOrder Order = null;

        /// <summary>
        /// Stays null when the reply had no invoices.
        /// </summary>
        public List<Invoice> Invoices { get; set; }     //header
        public string DownloadGuid { get; set; }        //header

        public ProcessorResponse() { }
    }

    public class ProcessorOrder
    {
        public long OrderID { get; set; }
        public long CustomerID { get; set; }
        public long ProductID { get; set; }
        //1.7.1 : using pickupid and download back through the order
        public long ServiceID { get; set; }
        public string PickupID { get; set; }
        public string Download { get; set; }
        /// <summary>
        /// Null until set. When MsoWS builds an order from a reply, it always creates this,
        /// possibly empty.
        /// </summary>
        public Items Items = null;
        /// <summary>
        /// Not set by MsoWS when it maps orders.
        /// </summary>
        public MailsortService Service = null;
        public string ProcessType { get; set; }
        public string Filename { get; set; }
        //1.7.1 : these flags + percent
        public string ProcessingStatus { get; set; }      //1.7.1: renamed from ProcessedStatus
        public long PercentComplete { get; set; }
        /// <summary>
        /// These flags travel to and from the service as strings, with no checks here.
        /// </summary>
        public string Processed { get; set; }
        public string FileUploaded { get; set; }
        public string Accepted { get; set; }
        public string FinalProcess { get; set; }
        public long MaxRecordCount { get; set; }
        public ProcessorOrder() { }

    }
}
