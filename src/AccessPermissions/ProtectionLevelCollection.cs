/*
 * Keeps a bindable list of protection levels keyed by user name. Add fills an empty name with a
 * free "User n" name and refuses a name already present, while the two-argument Add can first drop
 * the existing entry before deferring to the one-argument Add. Remove falls back to matching by
 * name, and QueryLevel and Exists look entries up by name or by rights.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Dorlario.HoningHMI.Controls.AccessPermissions
{
    public class ProtectionLevelCollection : BindingList<ProtectionLevel>
    {
        public ProtectionLevelCollection() : base()
        {
        }
        public bool Add(ProtectionLevel item)
        {
            if (string.IsNullOrEmpty(item.UserName))
            {
                // An empty name becomes "User n" with n = Count + 1, e.g. "User 3" in a list of
                // two, or the next n whose name is free.
                item.UserName = this.FreeUserName();
            }
            // Rejecting duplicates here keeps user names unique, which QueryLevel relies on, since
            // it throws when it finds more than one match.
            if (this.Where(level => level.UserName == item.UserName).Any())
                return false;
            base.Add(item);
            return true;
        }
        public bool Add(ProtectionLevel item, bool overrideExist)
        {
            if (string.IsNullOrEmpty(item.UserName))
            {
                item.UserName = this.FreeUserName();
            }
            // With overrideExist false this behaves just like Add and returns false for a name
            // that is already taken.
            if (overrideExist && this.Where(level => level.UserName == item.UserName).Any())
            {
                ProtectionLevel oldLevel = QueryLevel(item.UserName);
                base.Remove(oldLevel);
            }
            return Add(item);
        }
        public bool Remove(ProtectionLevel item)
        {
            bool result = base.Remove(item);
            // Reference removal fails for a different object with the same name, so the entry
            // found by name is removed instead, and the result is true only if no entry with that
            // name remains.
            if (!result && this.Where(level => level.UserName == item.UserName).Any())
            {
                this.RemoveAt(this.IndexOf(QueryLevel(item.UserName)));
                result = !this.Where(level => level.UserName == item.UserName).Any();
            }
            return result;
        }
        /// <summary>
        /// "User n" with n = Count + 1, or the next n whose name is free.
        /// </summary>
        private string FreeUserName()
        {
            int n = this.Count + 1;
            while (this.Exists("User " + n.ToString())) { n++; }
            return "User " + n.ToString();
        }
        public ProtectionLevel QueryLevel(string userName)
        {
            var result = this.Where(chart => chart.UserName == userName).ToList();
            if (result.Count > 1)
                throw new IndexOutOfRangeException("Es wurde mehr als 1 Element gefunden: public ProtectionLevel QueryLevel(string userName)");
            else if (result.Count < 1)
                return null;

            return result[0];
        }
        public bool Exists(string userName)
        {
            return this.Where(user => user.UserName == userName).ToList().Count >= 1;
        }
        public bool Exists(int rights)
        {
            return this.Where(user => user.Rights == rights).ToList().Count >= 1;
        }
    }
}
