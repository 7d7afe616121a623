/*
 * Keeps an ordered list of Id/Value/Tag string records and looks them up by Id, Value or Tag with
 * a linear scan from the front, so the first match in list order wins. Failed lookups return ""
 * for strings, null for items, or a caller-given default. SetValue updates the first item with the
 * given Id in place, or appends a new item when none matches. Item holds the three strings plus a
 * nested Items list, and ItemSerializer has the same shape with a list of its own type for
 * children.
 */
using System.Collections.Generic;

namespace IxleLix
{
    /// <summary>
    /// AddItem never checks for an existing Id, so duplicate Ids can exist; only the earliest one
    /// is seen by the lookups and by SetValue.
    /// </summary>
    public class Items : List<Item>
    {
        public void AddItem(string id)
        {
            this.Add(new Item(id));
        }

        public void AddItem(string id,string value)
        {
            this.Add(new Item(id,value));
        }

        public void AddItem(string id, string value,string tag)
        {
            this.Add(new Item(id, value,tag));
        }

        /// <summary>
        /// An empty result means either no match or a match whose Value is "", so callers can't
        /// tell these apart here.
        /// </summary>
        public string GetValueFromId(string id)
        {
            string value = "";

            foreach(Item item in this)
            {
                if(item.Id == id)
                {
                    value = item.Value;
                    break;
                }
            }

            return value;
        }

        /// <summary>
        /// The default is returned only when no Id matches; a match whose Value is null still
        /// returns null.
        /// </summary>
        public string GetValueFromId(string id,string defaultvalue)
        {
            string value = defaultvalue;

            foreach (Item item in this)
            {
                if (item.Id == id)
                {
                    value = item.Value;
                    break;
                }
            }

            return value;
        }

        public string GetTagFromId(string id)
        {
            string value = "";

            foreach (Item item in this)
            {
                if (item.Id == id)
                {
                    value = item.Tag;
                    break;
                }
            }

            return value;
        }

        public Item GetItemFromId(string id)
        {
            Item value = null;

            foreach (Item item in this)
            {
                if (item.Id == id)
                {
                    value = item;
                    break;
                }
            }

            return value;
        }

        /// <summary>
        /// Id and Value must both be equal, compared with case-sensitive string equality.
        /// </summary>
        public Item GetItemFromIdValue(string id,string value)
        {
            Item itemvalue = null;

            foreach (Item item in this)
            {
                if (item.Id == id && item.Value == value)
                {
                    itemvalue = item;
                    break;
                }
            }

            return itemvalue;
        }

        public Item GetItemFromIdTag(string id, string tag)
        {
            Item itemvalue = null;

            foreach (Item item in this)
            {
                if (item.Id == id && item.Tag == tag)
                {
                    itemvalue = item;
                    break;
                }
            }

            return itemvalue;
        }

        /// <summary>
        /// This reverse lookup returns the Id of the first item whose Value matches.
        /// </summary>
        public string GetIdFromValue(string value)
        {
            string id = "";

            foreach (Item item in this)
            {
                if (item.Value == value)
                {
                    id = item.Id;
                    break;
                }
            }

            return id;
        }

        /// <summary>
        /// Passing "" means an existing item's Tag is overwritten with "" rather than kept.
        /// </summary>
        public void SetValue(string id, string value)
        {
            SetValue(id, value,"");
        }

        /// <summary>
        /// For the list [a=1, a=2], SetValue("a","3","t") gives [a=3 tag t, a=2]: the second "a"
        /// stays unchanged.
        /// </summary>
        public void SetValue(string id,string value,string tag)
        {
            bool found = false;
            foreach(Item item in this)
            {
                if(item.Id == id)
                {
                    item.Value = value;
                    item.Tag = tag;
                    found = true;
                    break;
                }
            }

            if(!found)
            {
                AddItem(id, value,tag);
            }
        }

    }

    public class Item
    {
        public string Id;
        public string Value;
        public string Tag;

        public Items Items;

        public Item()
        {

        }

        /// <summary>
        /// Item("x") has Id and Value both "x" and a null Tag.
        /// </summary>
        public Item(string value)
        {
            Id = value;
            Value = value;
        }

        public Item(string id,string value)
        {
            Id = id;
            Value = value;
        }

        public Item(string id, string value,string tag)
        {
            Id = id;
            Value = value;
            Tag = tag;
        }

        /// <summary>
        /// Returns Value, so an item built with the empty constructor prints as null.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }

    public class ItemSerializer
    {
        public string Id;
        public string Value;
        public string Tag;

        public List<ItemSerializer> Items;
    }
}
