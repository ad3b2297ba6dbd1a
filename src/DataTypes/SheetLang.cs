/* Warning: This code was generated automatically by Sheet-kit tool */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace DataTypes {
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
