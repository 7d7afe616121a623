/*
 * Two plain data holders with no behaviour of their own: a customer record with contact details,
 * usage counters and annual-account settings, and the account records that can be listed under it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace IxleLix
   {
   public class ProcessorCustomer
      {
      public Int64 CustomerID { get; set; }
      public String CustomerName { get; set; }
      public String Telephone { get; set; }
      public String Email { get; set; }
      public Int64 FilesAccepted { get; set; }
      public DateTime LastUsedDate { get; set; }
      public Boolean DenyDownload { get; set; }
      public DateTime AnnualAccountExpiry { get; set; }
      public Int64 AnnualAccountClientID { get; set; }
      public Boolean AnnualAccountBarcode { get; set; }
      /// <summary>
      /// Nothing here initialises this list, so it stays null until a caller assigns one.
      /// </summary>
      public List<ProcessorCustomerAccount> Accounts { get; set; }
      }
   public class ProcessorCustomerAccount
      {
      public Int64 AccountID { get; set; }
      /// <summary>
      /// Stored alongside the parent's Accounts list; nothing here checks that the two agree.
      /// </summary>
      public Int64 CustomerID { get; set; }
      public String AccountType { get; set; }
      public DateTime StartDate { get; set; }
      public DateTime ExpiryDate { get; set; }
      public Boolean Suspended { get; set; }
      public String AccountTypeValue { get; set; }
      public String Comment { get; set; }
      }
   }
