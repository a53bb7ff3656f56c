/*
 * Wraps one object of any type with loose, script-style semantics: numbers, chars and numeric
 * strings count as numeric, and each operator or conversion picks the numeric or the text path per
 * call. Text is parsed by en-GB rules, while ToText formats with the current culture. Failed
 * string parses are logged to the console and give zero or a default. For non-numeric operands, *,
 * /, %, & and | return a Variant holding null.
 */
using System;

namespace LibSMXReport.Handler.Tools
{
    class Variant
    {
        protected Object Value { get; set; }
        public Variant(Object o)
        {
            Value = o;
        }
        public static Variant operator +(Variant v1, Variant v2)
        {
            if (v1.IsNumeric() && v2.IsNumeric())
                return new Variant(v1.ToLong() + v2.ToLong());
            else
                return new Variant(v1.ToText() + v2.ToText());
        }

        public static Variant operator -(Variant v1, Variant v2)
        {
            // For text, every occurrence of the right text is removed from the left, so "a-b-c"
            // minus "-" gives "abc". An empty right text returns the left unchanged, because
            // String.Replace rejects an empty search string.
            if (v1.IsNumeric() && v2.IsNumeric())
                return new Variant(v1.ToLong() - v2.ToLong());
            else
                return new Variant(v2.ToText().Length == 0 ? v1.ToText() : v1.ToText().Replace(v2.ToText(), ""));
        }

        public static Variant operator *(Variant v1, Variant v2)
        {
            if (v1.IsNumeric() && v2.IsNumeric())
            {
                // Multiplication works in double, unlike + and -, so 1.5 * 2 gives 3.0.
                double total = v1.ToDouble();
                double multi = v2.ToDouble();
                return new Variant(total*multi);
            }
            else
                return new Variant(null);
        }

        public static Variant operator /(Variant v1, Variant v2)
        {
            if (v1.IsNumeric() && v2.IsNumeric())
            {
                // Division is in double, so 7 / 2 gives 3.5. A zero divisor yields a null Variant
                // instead of infinity or an exception.
                if (v2.ToDouble() == 0) return new Variant(null);
                else
                {
                    double d = (double)v1.ToDouble() / (double)v2.ToDouble();
                    return new Variant(d);
                }
            }
            else
            {
                return new Variant(null);
            }
        }

        public static Variant operator %(Variant v1, Variant v2)
        {
            if (v1.IsNumeric() && v2.IsNumeric())
            {
                // Remainder works on long values with fractions dropped first, so "7.9" % 2 is 7 %
                // 2 = 1. A zero divisor yields a null Variant.
                if (v2.ToLong() == 0) return new Variant(null);
                else return new Variant(v1.ToLong() % v2.ToLong());
            }
            else
            {
                return new Variant(null);
            }
        }

        public static Variant operator &(Variant v1, Variant v2)
        {
            if (v1.IsNumeric() && v2.IsNumeric())
                return new Variant(v1.ToLong() & v2.ToLong());
            else
                return new Variant(null);
        }
        public static Variant operator |(Variant v1, Variant v2)
        {
            if (v1.IsNumeric() && v2.IsNumeric())
                return new Variant(v1.ToLong() | v2.ToLong());
            else
                return new Variant(null);
        }
       

        /// <summary>
        /// Numeric sides compare as long, so 5 equals "5" and "2.4" equals 2. Otherwise the wrapped
        /// values are compared with Equals. Two Variants that both wrap null are unequal, and only
        /// two null references are equal.
        /// </summary>
        public static bool operator ==(Variant v1, Variant v2)
        {
            if ((Object)v1 == null) return (Object)v2 == null;
            if ((Object)v2 == null) return false;
            if (v1.IsNumeric() && v2.IsNumeric())
                return (v1.ToLong() == v2.ToLong());
            if (v1.GetType() == v2.GetType())
                if (v1.IsNull() || v2.IsNull()) return false;
                else return v1.Value.Equals(v2.Value);
            return false;
        }

        public static bool operator >(Variant v1, Variant v2)
        {
            // Ordering holds only between two numeric operands compared as long. Any non-numeric
            // side makes >, <, >= and <= all false, so !(a > b) does not imply a <= b.
            return v1.IsNumeric() && v2.IsNumeric() && v1.ToLong() > v2.ToLong();
        }
        public static bool operator <(Variant v1, Variant v2)
        {
            return v1.IsNumeric() && v2.IsNumeric() && v1.ToLong() < v2.ToLong();
        }
        public static bool operator >=(Variant v1, Variant v2)
        {
            return v1.IsNumeric() && v2.IsNumeric() && v1.ToLong() >= v2.ToLong();
        }
        public static bool operator <=(Variant v1, Variant v2)
        {
            return v1.IsNumeric() && v2.IsNumeric() && v1.ToLong() <= v2.ToLong();
        }

        public static Variant operator <<(Variant v1, int n)
        {
            if (v1.IsNumeric())
            {
                return new Variant(v1.ToLong() << n);
            }
            else return v1;
        }
        public static Variant operator >>(Variant v1, int n)
        {
            if (v1.IsNumeric())
            {
                return new Variant(v1.ToLong() >> n);
            }
            else return v1;
        }

        public static bool operator !=(Variant v1, Variant v2)
        {
            return !(v1 == v2);
        }

        public override string ToString()
        {
            if (Value == null) return "Variant (null): <null>";
            return "Variant (" + Value.GetType().ToString() + "): " + Value.ToString() ;
        }

        public string ToText()
        {
            
            // Doubles and decimals show at most seven decimals with trailing zeros dropped: 3.50
            // gives "3.5" and 1.0/3 gives "0.3333333". Floats always show seven, so 1.5f gives
            // "1.5000000". Other values go through format "d", which prints integers as plain
            // digits.
            if(Value == null)
                return "<null>";
            if (Value is string)
                return (string)Value;
            if (Value is double || Value is Double || Value is decimal)
                return String.Format("{0:0.#######}", Value);
            if (Value is ushort || Value is UInt16)
                return String.Format("{0:d}", ToUShort());
            if (Value is uint || Value is UInt32)
                return String.Format("{0:d}", ToUInt());
            if (Value is ulong || Value is UInt64)
                return String.Format("{0:d}", ToULong());
            if (Value is float || Value is Single)
                return String.Format("{0:f7}", ToFloat());
            else
                return String.Format("{0:d}", Value);
        }
        public string ToTextLower()
        {
            return ToText().ToLower();
        }

        public int ToInt()
        {
            int r = 0;
            // Native values go through Convert outside the try, so an out-of-range number throws
            // OverflowException to the caller. A bool, null or other non-string value fails inside
            // the try, is logged and gives 0.
            if (IsNative())
                r = Convert.ToInt32(Value);
            else
                try
                {
                    r = Int32.Parse((String)Value);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Variant Exception: " + e.Message);
                }

            return r;
        }
        public int BoolToInt()
        {
            int r = 0;
            // Text is parsed as a boolean in any case, so "True" gives 1 and "false" gives 0. A
            // wrapped bool is not native and takes this path through ToString, and any other text
            // is logged and gives 0.
            if (IsNative())
                r = Convert.ToInt32(Value);
            else
                try
                {
                    r = Convert.ToInt32(Boolean.Parse(Value.ToString()));
                }
                catch (Exception e)
                {
                    Console.WriteLine("Variant Exception: " + e.Message);
                }

            return r;
        }

        public uint ToUInt()
        {
            uint r = 0;
            if (IsNative())
                r = Convert.ToUInt32(Value);
            else
                try
                {
                    r = UInt32.Parse((String)Value);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Variant Exception: " + e.Message);
                }

            return r;
        }

        public short ToShort()
        {
            short r = 0;
            if (IsNative())
                r = Convert.ToInt16(Value);
            else
                try
                {
                    r = Int16.Parse((String)Value);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Variant Exception: " + e.Message);
                }
            return r;
        }

        public ushort ToUShort()
        {
            ushort r = 0;
            if (IsNative())
                r = Convert.ToUInt16(Value);
            else
                try
                {
                    r = UInt16.Parse((String)Value);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Variant Exception: " + e.Message);
                }
            return r;
        }

        public char ToChar()
        {
            char r = '\0';
            if (IsNative())
                r = Convert.ToChar(Value);
            else
                try
                {
                    r = Char.Parse((String)Value);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Variant Exception: " + e.Message);
                }
            return r;
        }

        /// <summary>
        /// Culture is fixed to en-GB, so "." is the decimal separator, and text has no thousands
        /// separator; IsNumeric parses the same way.
        /// </summary>
        public double ToDouble()
        {
            double r = 0;
            System.Globalization.CultureInfo cultureinfo = new System.Globalization.CultureInfo("en-GB");
            if (IsNative())
                r = Value is char ? (char)Value : Convert.ToDouble(Value, cultureinfo);
            else 
                try
                {
                    r = Double.Parse((String)Value, System.Globalization.NumberStyles.Float, cultureinfo);

                }
                catch (Exception e)
                {
                    Console.WriteLine("Variant Exception: " + e.Message);
                }

            return r;
        }
        public float ToFloat()
        {
            float r = 0;
            System.Globalization.CultureInfo cultureinfo = new System.Globalization.CultureInfo("en-GB");
            if (IsNative())
                r = Convert.ToSingle(Value, cultureinfo);
            else
                try
                {
                    r = float.Parse((string)Value, System.Globalization.NumberStyles.Float, cultureinfo);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Variant Exception: " + e.Message);
                }

            return r;
        }

        public long ToLong()
        {
            long r = 0;
            if (IsNative())
                r = Convert.ToInt64(Value);
            else
                try
                {
                    if (!long.TryParse((string)Value, out r))
                        r = (long)ToDouble();
                }
                catch (Exception e)
                {
                    Console.WriteLine("Variant Exception: " + e.Message);
                }
            return r;
        }

        public ulong ToULong()
        {
            ulong r = 0;
            if (IsNative())
                r = Convert.ToUInt64(Value);
            else
                try
                {
                    r = ulong.Parse((string)Value);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Variant Exception: " + e.Message);
                }
            return r;
        }

        public bool ToBool()
        {
            bool r = false;
            // Checks run in order. Null is false, a number or numeric text is true when non-zero,
            // and a bool or "true"/"false" text in any case is read as such. Any other text is
            // true when not empty, so "no" is true and "" is false.
            if (Value == null)
                r = false;
            else if (IsNumeric())
            {
                if (ToDouble() != 0) r = true;
            }
            else if (Value is bool)
                r = (bool)Value;
            else if (Value is string && IsBool())
                r = bool.Parse((string)Value);
            else
            {
                if (ToText().Length > 0) r = true;
            }

            return r;
        }
        public string ToStringBitMask()
        {
            return ToStringBitMask(16);
        }
        public string ToStringBitMask(int len)
        {
            // Takes the lowest len bits, most significant first, with a space between bits 3 and
            // 4, 8 and 9, 13 and 14, and so on. So 5 with len 16 gives "00 00000 00000 0101".
            string r = "";
            int i = this.ToInt();
            for (int n = 0; n < len; n++)
            {
                if (n % 5 == 4) r = " " + r;
                if ((i & 1) == 1) r = "1" + r; else r = "0" + r;
                i = i >> 1;
            }
            return r;
        }
        public object ToUnsigned()
        {
            // Returns an equal boxed value. Unsigned types pass through their own converters, and
            // everything else, null included, is returned as held.
            object r = null;
            if (Value is ushort || Value is UInt16)
            {
                r = ToUShort();
            }
            else if ((Value is uint || Value is UInt32))
            {
                r = ToUInt();
            }
            else if ((Value is ulong || Value is UInt64))
            {
                r = ToULong();
            }
            else
            {
                r = Value;
            }
            return r;
        }

        public int ToBitCount()
        {
            int r = 0;
            int i = this.ToInt();
            // Counts set bits, so 11 (1011) gives 3. The loop stops at zero or any negative value,
            // so negatives give 0.
            while (i > 0)
            {
                r += i & 1;
                i >>= 1;
            }
            return r;
        }

        public int ToBitIndex()
        {
            int r = 0;
            int i = this.ToInt();
            // Gives the 1-based position of the highest set bit: 0 gives 0, 1 gives 1, 8 gives 4,
            // and negatives give 0.
            while (i > 0)
            {
                r += 1;
                i >>= 1;
            }
            return r;
        }

        /// <summary>
        /// Binary text with no padding, so 0 gives "0". A negative value is written as its 32-bit
        /// two's complement.
        /// </summary>
        public string ToMask()
        {
            uint i = (uint)this.ToInt();
            string text = "";

            // The do-while emits at least one digit, and the unsigned shift lets the loop end for
            // negative input. For example, 5 gives "101".
            do
            {
               text =  ((i % 2) == 0 ? "0" : "1") + text;
               i = i >> 1;    
            }
            while(i != 0);
            
            return text;
        }

        public bool IsNumeric()
        {
            // Any native number or char counts, while bools and DateTimes do not. Text counts when
            // it parses as a double under en-GB Float rules, so "1e3" and "-2.5" count but "1,000"
            // does not.
            if (Value is IConvertible)
            {
                double tester;
                TypeCode typeCode = ((IConvertible)Value).GetTypeCode();
                if (IsNative()) return true;
                if (typeCode == TypeCode.String && double.TryParse((string)Value, System.Globalization.NumberStyles.Float, new System.Globalization.CultureInfo("en-GB"), out tester))
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsBool()
        {
            // Accepts a bool, "true" or "false" text in any case, and any other convertible value
            // whose ToLong is 0 or 1, so 1 and 0 count while 2 does not.
            if (Value is IConvertible)
            {
                TypeCode typeCode = ((IConvertible)Value).GetTypeCode();
                if (typeCode == TypeCode.Boolean)
                {
                    return true;
                }
                if (typeCode == TypeCode.String)
                {
                    string b = (string)Value;
                    if (b.ToLower().Equals("true") || b.ToLower().Equals("false")) return true;
                }
                else
                {
                    long l = ToLong();
                    if (l == 1 || l == 0) return true;
                }
            }

            return false;
        }

        public bool IsNull()
        {
            return Value == null;
        }

        private bool IsNative()
        {
            if (Value is IConvertible)
            {
                TypeCode typeCode = ((IConvertible)Value).GetTypeCode();
                // Native covers TypeCode Char through Decimal in the enum, which is char and every
                // numeric type but not bool, DateTime or string.
                if (TypeCode.Char <= typeCode && typeCode <= TypeCode.Decimal) return true;
            }
            return false;
        }

        public Variant[] Split(params char[] delim)
        {
            string[] s = null;
            Variant[] v = null;
            string val = ToText();
            if (val == null) return null;
            // Empty pieces are dropped, so "a,,b" split on ',' gives two variants. The pieces are
            // strings, but numeric pieces still count as numeric.
            s = val.Split(delim, StringSplitOptions.RemoveEmptyEntries);
            v = new Variant[s.Length];
            for (int i = 0; i < s.Length; i++)
            {
                v[i] = new Variant(s[i]);
            }
            return v;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // Two variants are equal when their texts match, so 5 equals "5", and two null values
            // match through their shared "<null>" text.
            if (obj is Variant)
                if (((Variant)obj).ToText().Equals(this.ToText()))
                    return true;

            return base.Equals(obj);
        }


        public Type GetTypeCode()
        {
            // Returns the runtime Type of the wrapped value, and a null value throws
            // NullReferenceException.
            return Value.GetType();
        }
    }
}
