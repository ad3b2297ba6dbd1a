/*
 * Keeps a fixed table of twenty scene rows, each an id with two integers, and serves it by
 * position, by id, through named properties, at random, or through foreach. Init fills the table
 * and must be called before any lookup, because until then the array holds twenty nulls. Fifteen
 * rows have type 0 and five have type 1, with unlock values from 0 to 5.
 */
using System.Collections;
using UnityEngine;
using DataTypes;
using System;

namespace DataTypes {

    #region Scenes
	public class Scenes {
		public string id;
		public int unlock;
		public int type;
                
        public Scenes() {}
        public Scenes(string id, int unlock, int type) {
			this.id = id;
			this.unlock = unlock;
			this.type = type;
		}
	}
	#endregion
    
    public class SheetScenes : IEnumerable {
        public DateTime updated = new DateTime(2019, 1, 10, 13, 36, 5);
		public readonly string[] labels = new string[]{"string id", "int unlock", "int type"};
		
		/// <summary>
		/// Twenty null slots until Init replaces the array; the string indexer and ContainsKey
		/// would throw on the first null row.
		/// </summary>
		private Scenes[] _rows = new Scenes[20];

        public SheetScenes() { }
        public void Init() {
            // Ids here are all distinct, unlike the scene names in the dialog table, so every row
            // is reachable through the string indexer.
            _rows = new Scenes[]{
				new Scenes("ho1", 0, 0),
				new Scenes("ho2", 2, 0),
				new Scenes("ho3", 2, 0),
				new Scenes("ho4", 3, 0),
				new Scenes("ho5", 3, 0),
				new Scenes("ho6", 3, 0),
				new Scenes("ho7", 3, 0),
				new Scenes("ho8", 3, 0),
				new Scenes("ho9", 4, 0),
				new Scenes("ho10", 4, 0),
				new Scenes("ho11", 4, 0),
				new Scenes("ho12", 4, 0),
				new Scenes("ho13", 5, 0),
				new Scenes("ho14", 5, 0),
				new Scenes("ho15", 5, 0),
				new Scenes("puzzle_1", 5, 1),
				new Scenes("puzzle_2", 5, 1),
				new Scenes("puzzle_3", 5, 1),
				new Scenes("puzzle_4", 5, 1),
				new Scenes("puzzle_5", 5, 1),
			};
        }

        public IEnumerator GetEnumerator() {
            return new SheetEnumerator(this);
        }
        public int Length {
            get { return _rows.Length; }
        }
		public Scenes this[int index] {
			get { return _rows[index]; }
		}
		/// <summary>
		/// Returns the first row whose id matches, or null; e.g. this["puzzle_3"] stops at index 17
		/// after 18 comparisons.
		/// </summary>
		public Scenes this[string id] {
			get {
                for (int i = 0; i < _rows.Length; i++) {
                    if (_rows[i].id == id)
                        return this._rows[i];
                }
				return null;
			}
		}
        /// <summary>
        /// Same scan as the string indexer; after Init no row id is null, so a null key matches
        /// nothing and returns false.
        /// </summary>
        public bool ContainsKey(string key) {
            for (int i = 0; i < _rows.Length; i++) {
                if (_rows[i].id == key)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Hands out the live array itself, so changes made through it show up in every other
        /// accessor.
        /// </summary>
        public Scenes[] ToArray() {
			return _rows;
		}
		public Scenes Random() {
			// Range excludes its upper bound, so the index falls in 0 to 19 once Init has run.
			return _rows[UnityEngine.Random.Range(0, _rows.Length)];
		}

        /// <summary>
        /// Named properties map to fixed positions: ho1 to ho15 are indexes 0 to 14 and puzzle_1 to
        /// puzzle_5 are 15 to 19.
        /// </summary>
        public Scenes ho1 {
			get { return _rows[0]; }
		}
		public Scenes ho2 {
			get { return _rows[1]; }
		}
		public Scenes ho3 {
			get { return _rows[2]; }
		}
		public Scenes ho4 {
			get { return _rows[3]; }
		}
		public Scenes ho5 {
			get { return _rows[4]; }
		}
		public Scenes ho6 {
			get { return _rows[5]; }
		}
		public Scenes ho7 {
			get { return _rows[6]; }
		}
		public Scenes ho8 {
			get { return _rows[7]; }
		}
		public Scenes ho9 {
			get { return _rows[8]; }
		}
		public Scenes ho10 {
			get { return _rows[9]; }
		}
		public Scenes ho11 {
			get { return _rows[10]; }
		}
		public Scenes ho12 {
			get { return _rows[11]; }
		}
		public Scenes ho13 {
			get { return _rows[12]; }
		}
		public Scenes ho14 {
			get { return _rows[13]; }
		}
		public Scenes ho15 {
			get { return _rows[14]; }
		}
		public Scenes puzzle_1 {
			get { return _rows[15]; }
		}
		public Scenes puzzle_2 {
			get { return _rows[16]; }
		}
		public Scenes puzzle_3 {
			get { return _rows[17]; }
		}
		public Scenes puzzle_4 {
			get { return _rows[18]; }
		}
		public Scenes puzzle_5 {
			get { return _rows[19]; }
		}

        private class SheetEnumerator : IEnumerator {
            private int idx = -1;
            private SheetScenes t = null;
            public SheetEnumerator(SheetScenes t) {
                this.t = t;
            }
            public bool MoveNext() {
                // With 20 rows, MoveNext succeeds 20 times, leaving idx at 19, then returns false;
                // Reset sets idx back to -1 so the next MoveNext starts at row 0.
                if(idx < t._rows.Length - 1) {
                    idx++;
                    return true;
                } 
                return false;
            }
            public void Reset() {
                idx = -1;
            }
            public object Current {
                get { return t._rows[idx]; }
            }
        }
    }
}
