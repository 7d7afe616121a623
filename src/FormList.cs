/*
 * Tracks Windows Forms by their Name so a form can be looked up, reused or closed from elsewhere.
 * SetFormItem registers a form or reattaches one, GetForm returns a form only while it is open,
 * and CloseFormItem closes the form and marks its entry closed. None of these methods removes an
 * entry, so a name keeps its slot after its form is closed.
 */
using System.Collections.Generic;
using System.Data.Odbc;

namespace IxleLix
{
    internal class FormList : List<FormItem>
    {
        /// <summary>
        /// Matching is by exact Name, and only the first entry with that name counts. An entry that
        /// still holds a form is left unchanged, so registering a second instance under the same
        /// name does not replace the first.
        /// </summary>
        public void SetFormItem(System.Windows.Forms.Form form)
        {
            bool found = false;
            foreach (FormItem fi in this)
            {
                if (fi.Name == form.Name)
                {
                    if (fi.Form == null)
                    {
                        fi.Form = form;
                        fi.IsClosed = false;
                    }
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                FormItem fi = new FormItem(form);
                fi.IsClosed = false;
                this.Add(fi);
            }
        }

        public void CloseFormItem(string formName)
        {
            foreach (FormItem fi in this)
            {
                if (fi.Name == formName)
                {
                    if (fi.Form != null)
                    {
                        fi.Form.Close();
                        fi.Form = null;
                    }
                    fi.IsClosed = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Returns null for an unknown name, for a closed entry, or for an entry whose form was
        /// cleared; that last case is also marked closed, so later calls agree.
        /// </summary>
        public System.Windows.Forms.Form GetForm(string formName)
        {
            System.Windows.Forms.Form form = null;
            foreach (FormItem fi in this)
            {
                if (fi.Name == formName)
                {
                    if (fi.Form != null && !fi.IsClosed)
                    {
                        form = fi.Form;
                    }
                    if (fi.Form == null)
                        fi.IsClosed = true;
                    break;
                }
            }
            return form;
        }

        /// <summary>
        /// Clears at most one entry per call, because the loop stops after the first closed entry
        /// that still holds a form.
        /// </summary>
        public void ClearClosedFormItems()
        {
            foreach (FormItem fi in this)
            {
                if (fi.IsClosed && fi.Form != null)
                {
                    fi.Form = null;
                    break;
                }
            }
        }
    }

    public class FormItem
    {
        public string Name = "";
        public System.Windows.Forms.Form Form = null;
        public bool IsClosed = false;

        public FormItem()
        {
        }

        public FormItem(System.Windows.Forms.Form form)
        {
            this.Name = form.Name;
            this.Form = form;
        }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
