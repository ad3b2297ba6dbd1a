/* Warning: This code was generated automatically by Sheet-kit tool */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace DataTypes {

    #region Lang
	/// <summary>
	/// One row of the language sheet: the key, then its text in Russian (value), English, French and
	/// German.
	/// </summary>
	public class Lang {
		public string id;
		public string value;
		public string en;
		public string fr;
		public string de;
                
        public Lang() {}
        public Lang(string id, string value, string en, string fr, string de) {
			this.id = id;
			this.value = value;
			this.en = en;
			this.fr = fr;
			this.de = de;
		}
	}
	#endregion

    public partial class SheetLang : IEnumerable {
        public DateTime updated = new DateTime(2019, 1, 10, 13, 36, 5);
        /// <summary>
        /// Each label pairs a column's type with its name, in column order.
        /// </summary>
        public readonly string[] labels = new string[]{"string id", "string value", "string en", "string fr", "string de"};

        /// <summary>
        /// The array is fixed at 1510 slots, so the table holds at most that many rows.
        /// </summary>
        Lang[] _rows = new Lang[1510];
    }
}
