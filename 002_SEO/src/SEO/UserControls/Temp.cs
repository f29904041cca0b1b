/*
 * Four independent record types keep strings in private fields, each exposed through a matching
 * get/set property: Temp1 holds three, Temp2 and Temp3 six each, and Temp4 ten. No type refers to
 * another or shares state, so values can be set in any order, and each property returns the last
 * value assigned to it.
 */
namespace SEO.UserControls
{
	/// <summary>
	/// Every field starts as null, so reading a1, a2 or a3 before it is set yields null rather than
	/// empty text.
	/// </summary>
	public class Temp1
	{
		/// <summary>
		/// Only the a1 property reads or writes this backing field.
		/// </summary>
		private string _a1;

		private string _a2;

		private string _a3;

		public string a1
		{
			get
			{
				return _a1;
			}
			set
			{
				_a1 = value;
			}
		}

		public string a2
		{
			get
			{
				return _a2;
			}
			set
			{
				_a2 = value;
			}
		}

		public string a3
		{
			get
			{
				return _a3;
			}
			set
			{
				_a3 = value;
			}
		}
	}

	/// <summary>
	/// Has the same six-string shape as Temp3 but is a separate type, so moving data between them
	/// means copying b1 to c1 and so on, one property at a time.
	/// </summary>
	public class Temp2
	{
		private string _b1;

		private string _b2;

		private string _b3;

		private string _b4;

		private string _b5;

		private string _b6;

		/// <summary>
		/// The setter stores any value unchanged, including null or empty text.
		/// </summary>
		public string b1
		{
			get
			{
				return _b1;
			}
			set
			{
				_b1 = value;
			}
		}

		public string b2
		{
			get
			{
				return _b2;
			}
			set
			{
				_b2 = value;
			}
		}

		public string b3
		{
			get
			{
				return _b3;
			}
			set
			{
				_b3 = value;
			}
		}

		public string b4
		{
			get
			{
				return _b4;
			}
			set
			{
				_b4 = value;
			}
		}

		public string b5
		{
			get
			{
				return _b5;
			}
			set
			{
				_b5 = value;
			}
		}

		public string b6
		{
			get
			{
				return _b6;
			}
			set
			{
				_b6 = value;
			}
		}
	}

	/// <summary>
	/// As with Temp2, all six strings stay null until they are assigned.
	/// </summary>
	public class Temp3
	{
		private string _c1;

		private string _c2;

		private string _c3;

		private string _c4;

		private string _c5;

		private string _c6;

		public string c1
		{
			get
			{
				return _c1;
			}
			set
			{
				_c1 = value;
			}
		}

		public string c2
		{
			get
			{
				return _c2;
			}
			set
			{
				_c2 = value;
			}
		}

		public string c3
		{
			get
			{
				return _c3;
			}
			set
			{
				_c3 = value;
			}
		}

		public string c4
		{
			get
			{
				return _c4;
			}
			set
			{
				_c4 = value;
			}
		}

		public string c5
		{
			get
			{
				return _c5;
			}
			set
			{
				_c5 = value;
			}
		}

		public string c6
		{
			get
			{
				return _c6;
			}
			set
			{
				_c6 = value;
			}
		}
	}

	/// <summary>
	/// Each of d1 to d10 maps to the field with the same suffix, so d10 reads and writes _d10.
	/// </summary>
	public class Temp4
	{
		private string _d1;

		private string _d2;

		private string _d3;

		private string _d4;

		private string _d5;

		private string _d6;

		private string _d7;

		private string _d8;

		private string _d9;

		private string _d10;

		public string d1
		{
			get
			{
				return _d1;
			}
			set
			{
				_d1 = value;
			}
		}

		public string d2
		{
			get
			{
				return _d2;
			}
			set
			{
				_d2 = value;
			}
		}

		public string d3
		{
			get
			{
				return _d3;
			}
			set
			{
				_d3 = value;
			}
		}

		public string d4
		{
			get
			{
				return _d4;
			}
			set
			{
				_d4 = value;
			}
		}

		public string d5
		{
			get
			{
				return _d5;
			}
			set
			{
				_d5 = value;
			}
		}

		public string d6
		{
			get
			{
				return _d6;
			}
			set
			{
				_d6 = value;
			}
		}

		public string d7
		{
			get
			{
				return _d7;
			}
			set
			{
				_d7 = value;
			}
		}

		public string d8
		{
			get
			{
				return _d8;
			}
			set
			{
				_d8 = value;
			}
		}

		public string d9
		{
			get
			{
				return _d9;
			}
			set
			{
				_d9 = value;
			}
		}

		public string d10
		{
			get
			{
				return _d10;
			}
			set
			{
				_d10 = value;
			}
		}
	}
}
