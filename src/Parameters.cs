/*
 * Keeps group-and-name settings as an in-memory list that is read from, and written back to, the
 * XML file at FileName. Load adds one entry per Parameter element, and an element with child Item
 * elements fills that entry's Items instead of its Value. Setters change entries in place, mark
 * their status and raise a private save flag. Deletes are soft: entries are marked Deleted so the
 * getters and Save skip them. Save rewrites the whole file only when the flag is set or a save is
 * forced.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.Xml.Linq;
using System.IO;
using System.Linq;

namespace IxleLix
   {
   public class Parameters : List<Parameter>
      {
      /// <summary>
      /// Set by edits that must reach the file. Delete and the Parameter-level item setters never
      /// set it, and Save never clears it, so once set every later Save writes again.
      /// </summary>
      private Boolean save = false;
      public String FileName = "";
      public Parameters()
         {
         }
      /// <summary>
      /// Appends to whatever the list already holds, so a second call adds duplicate entries.
      /// </summary>
      public void Load()
         {
         try
            {
            if (System.IO.File.Exists(FileName))
               {
               XDocument xdoc = System.Xml.Linq.XDocument.Load(FileName);
               foreach (XElement node in xdoc.Descendants("Parameter"))
                  {
                  Parameter item = new Parameter();
                  // A missing Group, Name or Id attribute throws here; the catch below ends the
                  // load quietly and keeps the entries read so far.
                  item.Group = node.Attribute("Group").Value.ToString();
                  item.Name = node.Attribute("Name").Value.ToString();
                  if (node.HasElements)
                     {
                     // Descendants matches Item elements at any depth under the Parameter.
                     foreach (XElement subnode in node.Descendants("Item"))
                        {
                        item.Items.Add(new Item(subnode.Attribute("Id").Value.ToString(), subnode.Value.ToString()));
                        }
                     // Acts only as a marker. Save writes the Items, not this Value, whenever
                     // Items is non-empty.
                     item.Value = "<Items>";
                     }
                  else
                     {
                     item.Value = node.Value.ToString();
                     }
                  item.Status = ItemStatusCode.None;
                  this.Add(item);
                  }
               }
            }
         catch(Exception Ex1)
            {
            Ex1.ToString();
            }
         }
      /// <summary>
      /// Marks only the first matching entry. It does not set the save flag, so a delete alone
      /// reaches the file only through another edit or a forced save.
      /// </summary>
      public void Delete(String group, String name)
         {
         if (this.Count > 0)
            {
            foreach (Parameter item in this)
               {
               if (item.Group == group && item.Name == name)
                 {
                 item.Status = ItemStatusCode.Deleted;
                 return;
                 }
               }
            }
         }
      /// <summary>
      /// Sets the flag, so the next Save writes an empty Parameters element.
      /// </summary>
      public void DeleteAll()
      {
      if (this.Count > 0)
         {
         foreach (Parameter item in this)
            {
            item.Status = ItemStatusCode.Deleted;
            }
         save = true;
         }
      }

      /// <summary>
      /// Matches on Group and Name, and skips entries already marked deleted.
      /// </summary>
      public Boolean Exists(String group, String name)
         {
         Boolean found = false;
         if (this.Count > 0)
            {
            foreach (Parameter item in this)
               {
               if (item.Group == group && item.Name == name && item.Status != ItemStatusCode.Deleted)
                  {
                  found = true;
                  }
               }
            }
         return found;
         }
      /// <summary>
      /// Returns the first match even when it is marked Deleted. A missing key is created with an
      /// empty Value and flagged for saving.
      /// </summary>
      public Parameter GetParameter(String group, String name)
         {
         Parameter param = null ;
         if (this.Count > 0)
            {
            foreach (Parameter item in this)
               {
               if (item.Group == group && item.Name == name)
                  {
                  param = item;
                  break;
                  }
               }
            }
         if (param == null)
            {
            param = new Parameter();
            param.Group = group;
            param.Name = name;
            this.Add(param);
            save = true;
            }
         return param;
         }
      /// <summary>
      /// Find returns only the first match, so if that match is Deleted, a later live duplicate is
      /// not seen and the result is null.
      /// </summary>
      public String GetValue(String group, String name)
         {
         String value = null;
         if (this.Count > 0)
            {
            Parameter item = this.Find(x => x.Group == group && x.Name == name);
            if (item != null && item.Status != ItemStatusCode.Deleted)
               {
               value = item.Value;
               }
            }
         return value;
         }
      public String GetValue(String group, String name, String defaultvalue)
         {
         return GetValue(group, name) ?? defaultvalue;
         }
      /// <summary>
      /// Convert.ToInt64 throws on non-numeric text, including the "&lt;Items&gt;" marker: "42"
      /// gives 42, while a missing entry gives 0.
      /// </summary>
      public Int64 GetValueLong(String group, String name)
         {
         Int64 value = 0;
         if (GetValue(group, name) != null)
            {
            value = Convert.ToInt64(GetValue(group, name));
            }
         return value;
         }
      public Int64 GetValueLong(String group, String name, Int64 defaultvalue)
         {
         Int64 value = GetValueLong(group, name);
         // Only a missing or deleted entry yields the default; a stored zero is kept.
         if (GetValue(group, name) == null)
            {
            value = defaultvalue;
            }
         return value;
         }
      /// <summary>
      /// Updates every matching entry, which revives one marked Deleted. It returns true only for
      /// an update; when a new entry has to be added it returns false.
      /// </summary>
      public Boolean SetValue(String group, String name, String value)
         {
         Boolean success = false;
         if (this.Count > 0)
            {
            foreach (Parameter item in this)
               {
               if (item.Group == group && item.Name == name)
                  {                           // update the entry in the collection - will write out later
                  item.Value = value;
                  item.Status = ItemStatusCode.Updated;
                  save = true;
                  success = true;
                  }
               }
            }
         if (!success)
            {
            this.Add(new Parameter(group, name, value, ItemStatusCode.New));
            save = true;
            }
         return success;
         }
      public String GetItemValue(String group, String name, String itemid)
         {
         String value = null;
         if (this.Count > 0)
            {
            Parameter item = this.Find(x => x.Group == group && x.Name == name);
            if (item != null && item.Status != ItemStatusCode.Deleted)
               {
               value = item.Items.GetValueFromId(itemid);
               }
            }
         return value;
         }
      public String GetItemValue(String group, String name, String itemid, String defaultvalue)
         {
         String value = GetItemValue(group, name, itemid);
         // An empty string and a null from a missing parameter both give the default.
         if (String.IsNullOrEmpty(value))
            {
            value = defaultvalue;
            }
         return value;
         }
      /// <summary>
      /// Only an empty string is skipped. A null from a missing parameter still reaches
      /// Convert.ToInt64, which returns 0 for null.
      /// </summary>
      public Int64 GetItemValueLong(String group, String name, String itemid)
         {
         Int64 value = 0;
         String temp = GetItemValue(group, name, itemid);
         if (temp != "")
            {
            value = Convert.ToInt64(temp);
            }
         return value;
         }
      /// <summary>
      /// Unlike GetValueLong with a default, this treats a stored 0 the same as a missing value:
      /// "0" with default 5 gives 5.
      /// </summary>
      public Int64 GetItemValueLong(String group, String name, String itemid, Int64 defaultvalue)
         {
         Int64 value = GetItemValueLong(group, name,itemid);
         if (value == 0)
            {
            value = defaultvalue;
            }
         return value;
         }
      /// <summary>
      /// The match is exact and case-sensitive, so "y", "yes" or "true" all give false.
      /// </summary>
      public Boolean GetItemValueBool(String group, String name, String itemid)
         {
         Boolean value = false; 
         if (GetItemValue(group, name, itemid) == "Y")
            {
            value = true;
            }
         return value;
         }
      /// <summary>
      /// Always returns true and always sets the save flag. Every matching entry gets the item
      /// value and Updated status.
      /// </summary>
      public Boolean SetItemValue(String group, String name, String itemid, String value)
         {
         Boolean success = false;
         if (this.Count > 0)
            {
            foreach (Parameter item in this)
               {
               if (item.Group == group && item.Name == name)
                  {                           // update the entry in the collection - will write out later
                  item.Items.SetValue(itemid, value);
                  item.Status = ItemStatusCode.Updated;
                  success = true;
                  }
               }
            }
         if (!success)
            {
            // The new entry's Value stays empty because Save writes its Items instead.
            Parameter item = new Parameter(group, name, "", ItemStatusCode.New);
            item.Items.SetValue(itemid, value);
            this.Add(item);
            success = true;
            }
         save = success;
         return success;
         }

      public Boolean Save(Boolean forcesave)
         {
         // The OR means a false argument never cancels a save that is already pending.
         save = save || forcesave;
         return Save();
         }
      /// <summary>
      /// Returns false when nothing is pending or when writing throws. XmlWriter.Create replaces
      /// any existing file at FileName.
      /// </summary>
      public Boolean Save()
         {
         Boolean success = false;
         if (save)
            { 
            try
               {
               XmlWriterSettings settings = new XmlWriterSettings();
               settings.Indent = true;
               XmlWriter writer = System.Xml.XmlWriter.Create(this.FileName,settings);
               writer.WriteStartDocument();
               writer.WriteComment("IxleLix data file - system generated");
               writer.WriteStartElement("Parameters");
               if (this.Count > 0)
                  {
                  // The file is sorted by Group and then Name, so insertion order is not kept.
                  foreach (Parameter item in this.OrderBy(x => x.Group).ThenBy(x => x.Name).ToList())
                     {
                     // This is where soft-deleted entries drop out of the file for good.
                     if (item.Status != ItemStatusCode.Deleted)
                        {
                        writer.WriteStartElement("Parameter");
                        writer.WriteAttributeString("Group", item.Group);
                        writer.WriteAttributeString("Name", item.Name);
                        // An entry with Items has its Value left out of the file, so on reload it
                        // comes back as "<Items>".
                        if (item.Items.Count > 0)
                           {
                           // Ids are ordered as strings, so "10" is written before "2".
                           foreach (Item subitem in item.Items.OrderBy(X => X.Id))
                              {
                              writer.WriteStartElement("Item");
                              writer.WriteAttributeString("Id", subitem.Id);
                              writer.WriteValue(subitem.Value);
                              writer.WriteEndElement();
                              }
                           }
                        else
                           {
                           writer.WriteValue(item.Value);
                           }
                        writer.WriteEndElement();
                        }
                     }
                  }
               writer.WriteEndElement();
               writer.WriteEndDocument();
               writer.Flush();
               writer.Close();
               success = true;
               }
            catch(Exception Ex1)
               {
               Ex1.ToString();
               }
            }
         return success;
         }
      }
   /// <summary>
   /// Status starts at the enum's default. The collection's constructors set it only when it is
   /// passed in.
   /// </summary>
   public class Parameter
      {
      public ItemStatusCode Status;
      public String Group = "";
      public String Name = "";
      public String Value = "";
      public Items Items = new Items();
      public Parameter() { }
      /// <summary>
      /// Places the entry in the "Main" group.
      /// </summary>
      public Parameter(String name, String value) { Group = "Main"; Name = name; Value = value; }
      public Parameter(String group, String name, String value) { Group = group; Name = name; Value = value; }
      public Parameter(String group, String name, String value, ItemStatusCode status) { Group = group; Name = name; Value = value; Status = status; }
      public String GetItemValue(String itemid) 
         {
         return this.Items.GetValueFromId(itemid);
         }
      public String GetItemValue(String itemid, String defaultvalue)
      {
         String value = GetItemValue(itemid);
         // Replaces only an empty string, not null, unlike the collection's four-argument
         // GetItemValue.
         if (value == "")
            {
            value = defaultvalue;
            }
         return value;
      }
      public Int64 GetItemValueLong(String itemid)
         {
         Int64 value = 0;
         String temp = GetItemValue(itemid);
         // As with the collection version, null passes through to Convert.ToInt64 and yields 0.
         if (temp != "")
            {
            value = Convert.ToInt64(temp);
            }
         return value;
         }
      public Double GetItemValueDouble(String itemid)
         {
         Double value = 0;
         String temp = GetItemValue(itemid);
         if (temp != "")
            {
            value = Convert.ToDouble(temp);
            }
         return value;
         }
      public void SetItemValue(String itemid, String value)
         {
         this.Items.SetValue(itemid, value); 
         // Marks only this entry. The owning collection's save flag is untouched, so a plain
         // Save() does not write this change.
         Status = ItemStatusCode.Updated;
         }
      public void DeleteItem(String itemid)
         {
         // Rebuilds the list and drops every item with that Id, including duplicates. An Id that
         // is absent still marks the entry Updated.
         Items newitems = new Items();
         foreach (Item item in this.Items)
            {
            if (item.Id != itemid)
               {
               newitems.Add(item);
               }
            }
         this.Items = newitems;
         Status = ItemStatusCode.Updated;
         }
      }

   }
