/*
 * Wraps one value of any type and gives it script-style arithmetic, comparison and conversion. A
 * value counts as numeric when it is a built-in char or number type, or a string that parses as a
 * double. Numeric operands are combined as long or double; other operands follow text rules or
 * yield a Variant holding null. Parse failures in conversions are printed and give zero. ToText is
 * the text form used by concatenation, Split and Equals.
 */
using System;

namespace LibLORLEVOReport.Handler.Tools
{
	class Variant
	{
		protected object Value {
			get;
			set;
		}

		public Variant(object o)
		{
			Value = o;
		}

		/// <summary>
		/// Numeric sums are done in long, text otherwise: "3" + "4" gives 7, while "a" + "4" gives
		/// "a4", and a null value contributes "&lt;null&gt;".
		/// </summary>
		public static Variant operator +(Variant v1, Variant v2)
		{
			if (v1.IsNumeric() && v2.IsNumeric())
			{
				return new Variant(v1.ToLong() + v2.ToLong());
			} else
			{
				return new Variant(v1.ToText() + v2.ToText());
			}
		}

		/// <summary>
		/// For text, every occurrence of the right text is removed from the left, so "abcab" - "ab"
		/// gives "c"; the length check keeps an empty search string away from String.Replace, which
		/// rejects it.
		/// </summary>
		public static Variant operator -(Variant v1, Variant v2)
		{
			if (v1.IsNumeric() && v2.IsNumeric())
			{
				return new Variant(v1.ToLong() - v2.ToLong());
			} else
			{
				return new Variant(v2.ToText().Length == 0 ? v1.ToText() : v1.ToText().Replace(v2.ToText(), ""));
			}
		}

		/// <summary>
		/// Multiplication and division work in double; non-numeric operands, and division by zero,
		/// give a Variant holding null instead of an exception.
		/// </summary>
		public static Variant operator *(Variant v1, Variant v2)
		{
			if (v1.IsNumeric() && v2.IsNumeric())
			{
				double c = (double)v1.ToDouble();
				double d = (double)v2.ToDouble();
				return new Variant(c * d);
			}
			else
			{
				return new Variant(null);
			}
		}

		public static Variant operator /(Variant v1, Variant v2)
		{
			if (v1.IsNumeric() && v2.IsNumeric())
			{
				if (v2.ToDouble() != 0)
				{
					return new Variant((double)v1.ToDouble() / (double)v2.ToDouble());
				} else
				{
					return new Variant(null);
				}
			}
			else
			{
				return new Variant(null);
			}
		}

		/// <summary>
		/// Remainder and the bitwise operators below use long; a zero divisor or a non-numeric
		/// operand yields a null Variant.
		/// </summary>
		public static Variant operator %(Variant v1, Variant v2)
		{
			if (v1.IsNumeric() && v2.IsNumeric())
			{
				if (v2.ToLong() != 0)
				{
					return new Variant(v1.ToLong() % v2.ToLong());
				}
				else
				{
					return new Variant(null);
				}
			}
			else
			{
				return new Variant(null);
			}
		}

		public static Variant operator &(Variant v1, Variant v2)
		{
			if (v1.IsNumeric() && v2.IsNumeric())
			{
				return new Variant(v1.ToLong() & v2.ToLong());
			}
			else
			{
				return new Variant(null);
			}
		}

		public static Variant operator |(Variant v1, Variant v2)
		{
			if (v1.IsNumeric() && v2.IsNumeric())
			{
				return new Variant(v1.ToLong() | v2.ToLong());
			}
			else
			{
				return new Variant(null);
			}
		}

		/// <summary>
		/// Numbers compare after ToLong, so 2.4 and 2.0 both become 2 and are equal. Otherwise
		/// GetType compares the wrapper types, not the wrapped values, and both values must be
		/// non-null with Equals agreeing. So two Variants holding null are unequal, while two null
		/// references are equal.
		/// </summary>
		public static bool operator ==(Variant v1, Variant v2)
		{
			if ((object)v1 == null)
			{
				return (object)v2 == null;
			}
			if ((object)v2 == null)
			{
				return false;
			}
			if (v1.IsNumeric() && v2.IsNumeric())
			{
				return (v1.ToLong() == v2.ToLong());
			}
			else
			{
				if (v1.GetType() == v2.GetType())
				{
					if (v1.IsNull() || v2.IsNull())
					{
						return false;
					}
					return (v1.Value.Equals(v2.Value));
				} else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// All four ordering operators return false when either side is not numeric, so for text
		/// &gt;= is not the negation of &lt;.
		/// </summary>
		public static bool operator >(Variant v1, Variant v2)
		{
			if (v1.IsNumeric() && v2.IsNumeric())
			{
				return (v1.ToLong() > v2.ToLong());
			}
			else
			{
				return false;
			}
		}

		public static bool operator <(Variant v1, Variant v2)
		{
			if (v1.IsNumeric() && v2.IsNumeric())
			{
				return (v1.ToLong() < v2.ToLong());
			}
			else
			{
				return false;
			}
		}

		public static bool operator >=(Variant v1, Variant v2)
		{
			if (v1.IsNumeric() && v2.IsNumeric())
			{
				return !(v1.ToLong() < v2.ToLong());
			}
			else
			{
				return false;
			}
		}

		public static bool operator <=(Variant v1, Variant v2)
		{
			if (v1.IsNumeric() && v2.IsNumeric())
			{
				return !(v1.ToLong() > v2.ToLong());
			}
			else
			{
				return false;
			}
		}

		public static Variant operator <<(Variant v1, int n)
		{
			if (v1.IsNumeric())
			{
				return new Variant(v1.ToLong() << n);
			}
			else
			{
				return v1;
			}
		}

		public static Variant operator >>(Variant v1, int n)
		{
			if (v1.IsNumeric())
			{
				return new Variant(v1.ToLong() >> n);
			} else
			{
				return v1;
			}
		}

		public static bool operator !=(Variant v1, Variant v2)
		{
			return !(v1 == v2);
		}

		public override string ToString()
		{
			return "Variant (" + (Value?.GetType())?.ToString() + "): " + Value?.ToString();
		}

		/// <summary>
		/// Doubles and decimals keep up to seven decimals (2.50 gives "2.5"), floats always show
		/// seven ("1.5000000"), integers print in decimal, and a null value gives "&lt;null&gt;".
		/// </summary>
		public string ToText()
		{
			if (Value == null)
			{
				return "<null>";
			}
			if (Value is string)
			{
				return (string)Value;
			}
			if (Value is double || Value is decimal)
			{
				return String.Format("{0:0.#######}", Value);
			}
			if (Value is UInt16)
			{
				return String.Format("{0:d}", ToUShort());
			}
			if (Value is UInt32)
			{
				return String.Format("{0:d}", ToUInt());
			}
			if (Value is UInt64)
			{
				return String.Format("{0:d}", ToULong());
			}
			if (Value is float)
			{
				return String.Format("{0:f7}", ToFloat());
			}
			return String.Format("{0:d}", Value);
		}

		public string ToTextLower()
		{
			return ToText().ToLower();
		}

		// Value to code
		public int ToInt()
		{
			// Native numbers go through Convert, which rounds doubles to the nearest even integer
			// (2.5 gives 2) and throws on overflow. Anything else is cast to string and parsed,
			// and a failed cast or parse is printed and leaves 0. The other To... converters
			// follow the same pattern.
			int retVal = 0;
			if (IsNative())
			{
				retVal = Convert.ToInt32(Value);
			}
			else
			{
				try
				{
					retVal = Int32.Parse((string)Value);
				}
				catch (Exception e)
				{
					Console.WriteLine("Variant Exception: " + e.Message);
				}
			}

			return retVal;
		}

		/// <summary>
		/// Native values convert directly; otherwise the text must read "true" or "false" in any
		/// letter case, giving 1 or 0.
		/// </summary>
		public int BoolToInt()
		{
			int retVal = 0;
			if (IsNative())
			{
				retVal = Convert.ToInt32(Value);
			}
			else
			{
				try
				{
					retVal = Convert.ToInt32(bool.Parse(Value.ToString()));
				}
				catch (Exception e)
				{
					Console.WriteLine("Variant Exception: " + e.Message);
				}
			}

			return retVal;
		}

		public uint ToUInt()
		{
			uint retVal = 0;
			if (IsNative())
			{
				retVal = Convert.ToUInt32(Value);
			}
			else
			{
				try
				{
					retVal = UInt32.Parse((string)Value);
				}
				catch (Exception e)
				{
					Console.WriteLine("Variant Exception: " + e.Message);
				}
			}

			return retVal;
		}

		public short ToShort()
		{
			short retVal = 0;
			if (IsNative())
			{
				retVal = Convert.ToInt16(Value);
			}
			else
			{
				try
				{
					retVal = Int16.Parse((string)Value);
				}
				catch (Exception e)
				{
					Console.WriteLine("Variant Exception: " + e.Message);
				}
			}

			return retVal;
		}

		public UInt16 ToUShort()
		{
			UInt16 retVal = 0;
			if (IsNative())
			{
				retVal = Convert.ToUInt16(Value);
			}
			else
			{
				try
				{
					retVal = UInt16.Parse((string)Value);
				}
				catch (Exception e)
				{
					Console.WriteLine("Variant Exception: " + e.Message);
				}
			}

			return retVal;
		}

		public char ToChar()
		{
			char retVal = '\0';
			if (IsNative())
			{
				retVal = Convert.ToChar(Value);
			}
			else
			{
				try
				{
					retVal = Char.Parse((string)Value);
				}
				catch (Exception e)
				{
					Console.WriteLine("Variant Exception: " + e.Message);
				}
			}

			return retVal;
		}

		public double ToDouble()
		{
			double retVal = 0.0;
			// en-GB parsing makes "." the decimal separator whatever the current culture is, so
			// "1.5" parses as 1.5.
			System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-GB");
			if (IsNative())
			{
				retVal = Value is char ? (char)Value : Convert.ToDouble(Value, provider);
			}
			else
			{
				try
				{
					retVal = Double.Parse((string)Value, provider);
				}
				catch (Exception e)
				{
					Console.WriteLine("Variant Exception: " + e.Message);
				}
			}

			return retVal;
		}

		public float ToFloat()
		{
			float retVal = 0.0f;
			System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-GB");
			if (IsNative())
			{
				retVal = Convert.ToSingle(Value, provider);
			}
			else
			{
				try
				{
					retVal = float.Parse((string)Value, provider);
				}
				catch (Exception e)
				{
					Console.WriteLine("Variant Exception: " + e.Message);
				}
			}

			return retVal;
		}

		public long ToLong()
		{
			long retVal = 0;
			if (IsNative())
			{
				retVal = Convert.ToInt64(Value);
			}
			else
			{
				try
				{
					retVal = Int64.Parse((string)Value);
				}
				catch (Exception e)
				{
					Console.WriteLine("Variant Exception: " + e.Message);
				}
			}

			return retVal;
		}

		public UInt64 ToULong()
		{
			UInt64 retVal = 0;
			if (IsNative())
			{
				retVal = Convert.ToUInt64(Value);
			}
			else
			{
				try
				{
					retVal = UInt64.Parse((string)Value);
				}
				catch (Exception e)
				{
					Console.WriteLine("Variant Exception: " + e.Message);
				}
			}

			return retVal;
		}



		/// <summary>
		/// Unsigned values come back as their own unsigned type; any other value is returned
		/// unchanged, and null stays null.
		/// </summary>
		public object ToUnsigned()
		{
			object retVal = null;
			if (Value != null)
			{
				if (Value is UInt16)
				{
					retVal = ToUShort();
				}
				else if (Value is UInt32)
				{
					retVal = ToUInt();
				}
				else if (Value is UInt64)
				{
					retVal = ToULong();
				}
				else
				{
					retVal = Value;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Null is false, and numbers are true when not zero, so "0" and 0.0 are false. Bools keep
		/// their value, and any other value is true when its text is not empty.
		/// </summary>
		public bool ToBool()
		{
			bool retVal = false;

			if (Value == null)
			{
				return false;
			}

			if (IsNumeric())
			{
				if (ToDouble() != 0)
				{
					retVal = true;
				}
			}
			else
			{
				if (Value is bool)
				{
					return (bool)Value;
				}
				if (ToText().Length > 0)
				{
					retVal = true;
				}
			}

			return retVal;
		}

		public string ToStringBitMask()
		{
			return ToStringBitMask(16);
		}

		/// <summary>
		/// Builds the binary text from the lowest bit up, with a space after the lowest four bits
		/// and then after every five more: 5 with len 8 gives "0000 0101".
		/// </summary>
		public string ToStringBitMask(int len)
		{
			string str = "";
			long value = ToInt();
			for (int idx = 0; idx < len; idx++)
			{
				if (idx % 5 == 4)
				{
					str = " " + str;
				}
				if ((value & 1) == 1)
				{
					str = "1" + str;
				}
				else
				{
					str = "0" + str;
				}
				value >>= 1;
			}
			return str;
		}


		/// <summary>
		/// Counts the set bits of a positive int, so 11 (1011) gives 3; zero and negative values
		/// give 0 because the loop needs val above zero.
		/// </summary>
		public int ToBitCount()
		{
			int count = 0;

			for (int val = ToInt(); val > 0; val >>= 1)
			{
				count += (val & 0x1);
			}

			return count;
		}

		/// <summary>
		/// One-based position of the highest set bit: 8 gives 4 and 1 gives 1, while 0 or a
		/// negative value gives 0.
		/// </summary>
		public int ToBitIndex()
		{
			int count = 0;

			for (int val = ToInt(); val > 0; val >>= 1)
			{
				count++;
			}

			return count;
		}

		/// <summary>
		/// The unsigned shift lets negative codes end, so -1 gives 32 ones; 5 gives "101", and 0
		/// gives "0" because the do-loop runs once.
		/// </summary>
		public string ToMask()
		{
			int code = ToInt();
			string str = "";
			do
			{
				str = (code % 2 == 0 ? "0" : "1") + str;
				code = (int)((uint)code >> 1);
			} while (code != 0);

			return str;
		}

		/// <summary>
		/// Strings count as numeric when Double.TryParse accepts them under the current culture;
		/// bools, dates and non-convertible objects never do.
		/// </summary>
		public bool IsNumeric()
		{
			if (Value is IConvertible)
			{
				double retVal;
				TypeCode code = ((IConvertible)Value).GetTypeCode();
				if (IsNative())
				{
					return true;
				}
				else if (code == TypeCode.String)
				{
					return Double.TryParse((string)Value, out retVal);
				}
			}
			return false;
		}

		/// <summary>
		/// True for bools, for the strings "true" or "false" in any case, and for other convertible
		/// values whose ToLong is 0 or 1.
		/// </summary>
		public bool IsBool()
		{
			if (Value is IConvertible)
			{
				TypeCode code = ((IConvertible)Value).GetTypeCode();
				if (code == TypeCode.Boolean)
				{
					return true;
				}
				else if (code == TypeCode.String)
				{
					String s = (String)Value;
					if (s.ToLower().Equals("true") || s.ToLower().Equals("false"))
					{
						return true;
					}
				}
				else
				{
					long value = ToLong();
					if (value == 1 || value == 0)
					{
						return true;
					}
				}
			}
			return false;
		}

		public bool IsNull()
		{
			return (Value == null);
		}

		/// <summary>
		/// The TypeCode range Char through Decimal covers char and every integral and floating
		/// type, and leaves out Boolean, DateTime and String.
		/// </summary>
		private bool IsNative()
		{
			if (Value is IConvertible)
			{
				TypeCode code = ((IConvertible)Value).GetTypeCode();
				if ((TypeCode.Char <= code) && (code <= TypeCode.Decimal))
				{
					return true;
				}
			}
			return false;
		}

		public Variant[] Split(char[] delim)
		{
			string[] strArray = null;
			Variant[] varray = null;

			string str = ToText();
			if (str == null)
			{
				return null;
			}
			strArray = str.Split(delim, StringSplitOptions.RemoveEmptyEntries);
			varray = new Variant[strArray.Length];

			for (int idx = 0; idx < strArray.Length; idx++)
			{
				varray[idx] = new Variant(strArray[idx]);
			}

			return varray;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Variants whose text forms match are equal here, such as 5 and "5"; otherwise reference
		/// equality decides.
		/// </summary>
		public override bool Equals(object obj)
		{
			if((obj is Variant) && ((Variant)obj).ToText().Equals(ToText()))
			{
				return true;
			}
			return base.Equals(obj);
		}

		/// <summary>
		/// Returns the wrapped value's runtime type; a null value throws NullReferenceException.
		/// </summary>
		public Type GetTypeCode()
		{
			return Value.GetType();
		}
	}
}
