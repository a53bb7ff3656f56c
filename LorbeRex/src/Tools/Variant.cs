using System;

namespace LorbeRex.Tools
{
    /// <summary>
    /// Werttyp 
    /// unterschiedliche Typen werden in string konvertiert
    /// für die Arbeit mit Zahlen werden int, uint, short, ushort, double verwendet
    /// </summary>
    //! @brief Variant type.
    public class Variant
    {
        //! @brief The object Value of the variant.
        protected object Value { get; set; } // the variant value

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="o"></param>
        //! @brief Initializes a new instance of the variant class.
        //! @param o object
        //! @return void
        public Variant(object o)
        {
            // Null is allowed. The runtime type of the stored object decides later whether
            // operators treat it as a number or as text.
            Value = o;
        }

        //! @brief + Operator overload.
        //! @param v1 First Variant
        //! @param v2 Second Variant
        //! @return Variant v1 + v2
        public static Variant operator +(Variant v1, Variant v2)
        {
            // A value is numeric if it is a native number type or text that double.TryParse
            // accepts. The sum goes through ToLong, so fractions are rounded first: 2.7 + 1 gives
            // the long 4.
            if (v1.IsNumeric() && v2.IsNumeric())
            {   // Addition
                return new Variant(v1.ToLong()+v2.ToLong());
            }
            else
            {   // Concatenation
                // Any non-numeric side turns + into text concatenation. A null value shows as
                // "<null>", so null + "a" gives "<null>a".
                return new Variant(v1.ToText()+v2.ToText());
            }
        }

        //! @brief - Operator overload.
        //! @param v1 First Variant
        //! @param v2 Second Variant
        //! @return Variant v1 - v2
        public static Variant operator -(Variant v1, Variant v2)
        {
            if (v1.IsNumeric() && v2.IsNumeric())
            {   // Subtraction
                return new Variant(v1.ToLong()-v2.ToLong());
            }
            else
            {   // Replacement
                // Removes every occurrence of the right-hand text: "a-b-c" - "-" gives "abc". An
                // empty right-hand text makes string.Replace throw.
                return new Variant(v2.ToText().Length == 0 ? v1.ToText() : v1.ToText().Replace(v2.ToText(),""));
            }
        }

        //! @brief * Operator overload.
        //! @param v1 First Variant
        //! @param v2 Second Variant
        //! @return Variant v1 * v2
        public static Variant operator *(Variant v1, Variant v2)
        {
            if (v1.IsNumeric() && v2.IsNumeric())
            {
                // Unlike + and -, multiplication keeps fractions: 2.5 * 2 gives the double 5.
                double a = v1.ToDouble();
                double b = v2.ToDouble();
                double c = a*b;
                return new Variant(c);
            }
            else
            {
                // Non-numeric operands give a Variant holding null instead of throwing.
                return new Variant(null);
            }
        }

        //! @brief / Operator overload.
        //! @param v1 First Variant
        //! @param v2 Second Variant
        //! @return Variant v1 / v2
        public static Variant operator /(Variant v1, Variant v2)
        {
            if (v1.IsNumeric() && v2.IsNumeric())
            {
                // A zero divisor yields a null Variant instead of infinity. The result is always a
                // double, so 7 / 2 gives 3.5.
                if (v2.ToDouble() != 0) return new Variant((double)(v1.ToDouble()/v2.ToDouble()));
                else return new Variant(null);
            }
            else
            {
                return new Variant(null);
            }
        }

        //! @brief % Operator overload.
        //! @param v1 First Variant
        //! @param v2 Second Variant
        //! @return Variant v1 % v2
        public static Variant operator %(Variant v1, Variant v2)
        {
            if (v1.IsNumeric() && v2.IsNumeric())
            {
                // The divisor is checked after rounding to long, so 0.4 counts as zero and gives
                // null. 7 % 2.6 computes 7 % 3 = 1.
                if (v2.ToLong() != 0) return new Variant(v1.ToLong()%v2.ToLong());
                else return new Variant(null);
            }
            else
            {
                return new Variant(null);
            }
        }

        //! @brief & Operator overload.
        //! @param v1 First Variant
        //! @param v2 Second Variant
        //! @return Variant v1 & v2
        public static Variant operator &(Variant v1, Variant v2)
        {
            if (v1.IsNumeric() && v2.IsNumeric())
            {
                // Bitwise operators work on the long values; non-numeric operands give null.
                return new Variant(v1.ToLong()&v2.ToLong());
            }
            else
            {
                return new Variant(null);
            }
        }

        //! @brief | Operator overload.
        //! @param v1 First Variant
        //! @param v2 Second Variant
        //! @return Variant v1 | v2
        public static Variant operator |(Variant v1, Variant v2)
        {
            if (v1.IsNumeric() && v2.IsNumeric())
            {
                return new Variant(v1.ToLong()|v2.ToLong());
            }
            else
            {
                return new Variant(null);
            }
        }

        //! @brief == Operator overload.
        //! @param v1 First Variant
        //! @param v2 Second Variant
        //! @return bool v1 == v2
        public static bool operator ==(Variant v1, Variant v2)
        {
            // Object.Equals is used because writing v1 == null here would recurse into this
            // operator.
            if (Object.Equals(v1, null))
            {
                return Object.Equals(v2, null);
            }
            if (Object.Equals(v2, null))
            {
                return false;
            }

            if (v1.IsNumeric() && v2.IsNumeric())
            {
                // Numbers compare after rounding to long, so 1.2 == 1.4 is true and the text "5"
                // equals the number 5.
                return v1.ToLong() == v2.ToLong();
            }

            // GetType here is the Variant class itself, not the wrapped value. For non-numeric
            // values Value.Equals decides. A null value on either side compares unequal, even null
            // with null.
            if (v1.GetType() == v2.GetType())
            {
                if (v1.IsNull() || v2.IsNull())
                {
                    return false;
                }
                else
                {   // Vergleiche nur innerhalb des gleichen Typs
                    return v1.Value.Equals(v2.Value);
                }
            }
            else
            {
                return false;
            }
        }

        //! @brief > Operator overload.
        //! @param v1 First Variant
        //! @param v2 Second Variant
        //! @return bool v1 > v2
        public static bool operator >(Variant v1, Variant v2)
        {
            // Ordering operators return false whenever either side is not numeric. For text, !(a <
            // b) therefore does not imply a >= b.
            if (v1.IsNumeric() && v2.IsNumeric())
            {
                return v1.ToLong() > v2.ToLong();
            }
            return false;
        }

        //! @brief < Operator overload.
        //! @param v1 First Variant
        //! @param v2 Second Variant
        //! @return bool v1 < v2
        public static bool operator <(Variant v1, Variant v2)
        {
            if (v1.IsNumeric() && v2.IsNumeric())
            {
                return v1.ToLong() < v2.ToLong();
            }
            return false;
        }

        //! @brief >= Operator overload.
        //! @param v1 First Variant
        //! @param v2 Second Variant
        //! @return bool v1 >= v2
        public static bool operator >=(Variant v1, Variant v2)
        {
            if (v1.IsNumeric() && v2.IsNumeric())
            {
                return v1.ToLong() >= v2.ToLong();
            }
            return false;
        }

        //! @brief <= Operator overload.
        //! @param v1 First Variant
        //! @param v2 Second Variant
        //! @return bool v1 <= v2
        public static bool operator <=(Variant v1, Variant v2)
        {
            if (v1.IsNumeric() && v2.IsNumeric())
            {
                return v1.ToLong() <= v2.ToLong();
            }
            return false;
        }

        //! @brief << Operator overload.
        //! @param v1 Variant
        //! @param n Number of bits
        //! @return Variant v1 << n
        public static Variant operator <<(Variant v1, int n)
        {
            // A non-numeric value is returned as the same instance, not a copy.
            if (v1.IsNumeric())
            {
                return new Variant(v1.ToLong() << n);
            }
            return v1;
        }

        //! @brief >> Operator overload.
        //! @param v1 Variant
        //! @param n Number of bits
        //! @return Variant v1 >> n
        public static Variant operator >>(Variant v1, int n)
        {
            if (v1.IsNumeric())
            {
                return new Variant(v1.ToLong() >> n);
            }
            return v1;
        }

        //! @brief != Operator overload.
        //! @param v1 First Variant
        //! @param v2 Second Variant
        //! @return bool v1 != v2
        public static bool operator !=(Variant v1, Variant v2)
        {
            // Mirrors == exactly, including its handling of null.
            return !(v1 == v2);
        }
            
        //! @brief ToString
        //! @return String retString
        public override string ToString()
        {
            string retString;
            retString = "Variant (" + Value?.GetType() + "): "+Value?.ToString();
            return retString;
        }

        /// <summary>
        /// Umwandlung des Variant in String
        /// </summary>
        /// <returns></returns>
        //! @brief Convert the variant object to a textstring.
        //! @param void
        //! @return String retString
        public String ToText()
        {
            // Strings come back unchanged; a null value becomes the text "<null>".
            if (Value == null) return "<null>";
            if (Value is string)
            {
                return (string)Value;
            }
            else if (Value is double || Value is float || Value is decimal)
            {
                // Prints up to seven decimals with trailing zeros dropped, using the current
                // culture's decimal separator. For example, 1.23456789 gives "1.2345679" and 2.0
                // gives "2".
                String str = String.Format("{0:0.#######}", Value);
                return str;
            }
            else if (Value is UInt16)
            {
                return String.Format("{0:d}",this.ToUShort());
            }
            else if (Value is UInt32)
            {
                return String.Format("{0:d}",this.ToUInt());
            }
            else if (Value is UInt64)
            {
                return String.Format("{0:d}", this.ToULong());
            }
            else
            {
                // Signed integer values print in plain decimal.
                return String.Format("{0:d}", Value);
            }
        }

        //! @brief Convert the variant object to a lower case textstring.
        //! @param void
        //! @return String retString
        public String ToTextLower()
        {
            return ToText().ToLower();
        }


        /// <summary>
        /// Umwandlung Variant in Integer
        /// </summary>
        /// <returns></returns>
        //! @brief Convert the variant object to a integer object.
        //! @param void
        //! @return Integer retInt
        public int ToInt()
        {
            int result = 0;
            // Char through Double go through Convert, which rounds half to even (2.5 gives 2, 3.5
            // gives 4). Convert sits outside the try, so its overflow exception propagates. Any
            // other value is cast to string and parsed. A parse failure, a null value or a
            // non-string value such as a bool writes to the console and yields 0.
            if (IsNative())
            {
                result = Convert.ToInt32(Value);
            }
            else
            {
                try
                {
                    result = int.Parse((string)Value);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Variant Exception: " + e.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// Umwandlung Variant in unsigned integer
        /// </summary>
        /// <returns></returns>
        //! @brief Convert the variant object to a uint object.
        //! @param void
        //! @return uint retUint
        public uint ToUInt()
        {
            uint result = 0;
            if (IsNative())
            {
                // Same rules as ToInt. A negative native value throws OverflowException, while
                // negative text is caught and yields 0.
                result = Convert.ToUInt32(Value);
            }
            else
            {
                try
                {
                    result = uint.Parse((string)Value);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Variant Exception: " + e.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// Umwandlung Variant in short
        /// </summary>
        /// <returns></returns>
        //! @brief Convert the variant object to a short object.
        //! @param void
        //! @return short retShort
        public short ToShort()
        {
            short result = 0;
            if (IsNative())
            {
                result = Convert.ToInt16(Value);
            }
            else
            {
                try
                {
                    result = short.Parse((string)Value);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Variant Exception: " + e.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// Umwandlung Variant in ushort
        /// </summary>
        /// <returns></returns>
        //! @brief Convert the variant object to a ushort object.
        //! @param void
        //! @return ushort retUshort
        public ushort ToUShort()
        {
            ushort result = 0;
            if (IsNative())
            {
                result = Convert.ToUInt16(Value);
            }
            else
            {
                try
                {
                    result = ushort.Parse((string)Value);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Variant Exception: " + e.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// Umwandlung Variant in char
        /// </summary>
        /// <returns></returns>
        //! @brief Convert the variant object to a char object.
        //! @param void
        //! @return char retChar
        public char ToChar()
        {
            char result = '\0';
            if (IsNative())
            {
                // Same rules as ToInt; char.Parse needs text of exactly one character.
                result = Convert.ToChar(Value);
            }
            else
            {
                try
                {
                    result = char.Parse((string)Value);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Variant Exception: " + e.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// Umwandlung Variant in double
        /// </summary>
        /// <returns></returns>
        //! @brief Convert the variant object to a double object.
        //! @param void
        //! @return double retDouble
        public double ToDouble()
        {
            double result = 0;
            if (IsNative())
            {
                result = Value is char ? (char)Value : Convert.ToDouble(Value);
            }
            else
            {
                try
                {
                    // Same rules as ToInt. Native values convert without rounding, and text parses
                    // with the current culture.
                    result = double.Parse((string)Value);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Variant Exception: " + e.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// Umwandlung Variant in long
        /// </summary>
        /// <returns></returns>
        //! @brief Convert the variant object to a long object.
        //! @param void
        //! @return long retLong
        public long ToLong()
        {
            long result = 0;
            if (IsNative())
            {
                // Same rules as ToInt. All the integer operators and all comparisons go through
                // this method.
                result = Convert.ToInt64(Value);
            }
            else
            {
                try
                {
                    // Numeric text with a fraction or exponent is rounded as a native double is.
                    if (!long.TryParse((string)Value, out result))
                        result = Convert.ToInt64(double.Parse((string)Value));
                }
                catch (Exception e)
                {
                    Console.WriteLine("Variant Exception: " + e.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// Umwandlung Variant in ulong
        /// </summary>
        /// <returns></returns>
        //! @brief Convert the variant object to a ulong object.
        //! @param void
        //! @return ulong retUlong
        public ulong ToULong()
        {
            ulong result = 0;
            if (IsNative())
            {
                result = Convert.ToUInt64(Value);
            }
            else
            {
                try
                {
                    result = ulong.Parse((string)Value);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Variant Exception: " + e.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// Konvertierung zu unsigned
        /// </summary>
        /// <returns></returns>
        //! @brief Convert the variant object to a unsigned object.
        //! @param void
        //! @return object retObject
        public Object ToUnsigned()
        {
            // Unsigned values come back boxed as their own type. Any other value is returned
            // unchanged, and null stays null.
            object result = null;
            if (Value != null)
            {
                if (Value is UInt16)
                {
                    result = ToUShort();
                }
                else if (Value is UInt32)
                {
                    result = ToUInt();
                }
                else if (Value is UInt64)
                {
                    result = ToULong();
                }
                else result = Value;
            }
            return result;
        }

        /// <summary>
        /// Umwandlung des Variant in bool
        /// </summary>
        /// <returns></returns>
        //! @brief Convert the variant object to a bool object.
        //! @param void
        //! @return bool retBool
        public bool ToBool()
        {
            bool result = false;
            if (Value == null) return false;
            // Numbers and numeric text are true when non-zero, so the text "0" is false.
            if (IsNumeric())
            {
                if (ToDouble() != 0)
                {
                    result = true;
                }
            }
            else
            {
                if (Value is Boolean) return (bool)Value;
                // The text true or false, in any case, as IsBool accepts it, gives its value;
                // other non-numeric text is true whenever it is non-empty.
                if (Value is string && IsBool()) return bool.Parse((string)Value);
                if (ToText().Length > 0)
                {
                    result = true;
                }
            }
            return result;
        }

        //! @brief Convert the bitmask to a string object.
        //! @param void
        //! @return String retString
        public string ToStringBitMask()
        {
            // Default width is 16 bits.
            return ToStringBitMask(16);
        }
        //! @brief Convert the bitmask to a string object.
        //! @param len len
        //! @return String retString
        public string ToStringBitMask(int len)
        {
            string outtxt="";
            int nmask = ToInt();
            for (int i = 0; i < len; i++)
            {
                // Builds the string from the lowest bit up, prepending each bit, with a space
                // inserted before bits 4, 9 and 14. For len 16 and value 1 the result is "00 00000
                // 00000 0001".
                if (i%5 == 4)
                {
                    outtxt = " "+outtxt;
                }
                if ((nmask & 0x1) == 0x1)
                {
                    outtxt = "1"+ outtxt;                    
                }
                else
                {
                    outtxt = "0" + outtxt; 
                }
                nmask = nmask >>= 1;
            }
            
            return outtxt;
        }

        //bitcount
        //! @brief Count the bits of a bitmask.
        //! @param void
        //! @return int retInt
        public int ToBitCount()
        {
            int count = 0;
            int bitmask = ToInt();
            // Counts the set bits of a positive value: 11 (1011) gives 3. Zero or a negative value
            // gives 0.
            while( bitmask > 0)
            {                
                count += bitmask & 1;
                bitmask = bitmask >> 1;
            }
            return count;
        }

        //bitindex
        //! @brief Index of the highest 1 bit, counted from 1.
        //! @param void
        //! @return int retInt
        public int ToBitIndex()
        {
            int count = 0;
            int bitmask = ToInt();
            // Counts the shifts until the value reaches zero: 8 gives 4 and 1 gives 1. Zero and
            // negative values give 0.
            while (bitmask > 0)
            {
                count ++;
                bitmask = bitmask >> 1;
            }
            return count;
        }

        //! @brief Convert the bitmask to a mask string object.
        //! @param void
        //! @return String retString
        public string ToMask()
        {
            int n = this.ToInt();
            string s = "";
            // The do-while makes 0 yield "0"; 6 yields "110". The shift is unsigned, so a
            // negative value also reaches 0.
            do
            {
                s = (((n % 2) == 0) ? "0" : "1") + s;
                n = (int)((uint)n >> 1);
            }
            while (n != 0);
            return s;
        }

        /// <summary>
        /// Prüft ob der Variant einen Nummernischen Wert z.B. eine 
        /// Zahl als Text enthält.
        /// Einsatz bei Eingabeprüfung bevor der Wert aus dem Eingabefeld
        /// in die Variant umgewandelt wird und später als Datenfeld geschrieben sind.
        /// Prüfung : Ist der Variant mit einem von Variant unterstützten Nummrischen Wert gebildet
        /// ODER enthält der Variant einen konvertierbaren String
        /// </summary>
        /// <returns></returns>
        //! @brief Check numeric variant.
        //! @details  Application of input validation before the value is converted by a Variant. You can check the numeric present in a Variant in a text string.
        //! @param void
        //! @return bool retBool
        public bool IsNumeric()
        {
            double val;
            // Null is not IConvertible, so a null value is never numeric.
            if (Value is IConvertible)
            {
                TypeCode typecode = ((IConvertible)Value).GetTypeCode();
                // Char counts as numeric, so 'A' + 'B' gives 131.
                if (IsNative())
                {
                    return true;
                }
              
                if (typecode == TypeCode.String)
                {
                    // Text counts as numeric when double.TryParse accepts it under the current
                    // culture, e.g. "1e3".
                    return double.TryParse((String)Value, out val);                    
                }
            }
            return false;
        }

        /// <summary>
        /// Prüft ob der Variant einen Boolen (0,1 bzw. true, false) 
        /// darstellt/-enthält.
        /// Einsatz bei Eingabeprüfung bevor der Wert aus dem Eingabefeld
        /// in die Variant umgewandelt wird und später als Datenfeld geschrieben sind.
        /// Prüfung : Ist der Variant mit einem von Variant unterstützten Boolschen Wert gebildet
        /// ODER enthält der Variant einen konvertierbaren String
        /// </summary>
        /// <returns></returns>
        //! @brief Check bool variant.
        //! @details  Used to check for a Boolean (0,1 or true, false) containing a Variant.      Application of input validation before the values of the entry field is converted into a Variant and later used as a data field are.
        //! @param void
        //! @return bool retBool
        public bool IsBool()
        {
            if (Value is IConvertible)
            {
                TypeCode typecode = ((IConvertible)Value).GetTypeCode();
                // Accepted are a bool value, the text true or false in any case, or a number that
                // rounds to 0 or 1. The text "1" or "0" is not accepted.
                if (typecode == TypeCode.Boolean) { return true; }
                if (typecode == TypeCode.String)
                {
                    string str = (String)Value;
                    if (str.ToLower().Equals("true") || str.ToLower().Equals("false"))
                    {
                        return true;
                    }
                }
                else
                {
                    long l = ToLong();
                    if (l == 1 || l == 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Prüft ob der Varaint einen null Wert enthält bzw. ob er noch mit 
        /// einem gültigen Datenobjekt gebildet wurde.
        /// Einsatz bei Datenkonvertierung, Einlesen von I/O oder wenn wir eine Funktion 
        /// ohne Wert aufrufen
        /// Prüfung : Ist der Variant noch nicht mit einem Objekt gebildet
        /// </summary>
        /// <returns></returns>
        //! @brief Check null variant.
        //! @details  Validation applied to check that the Variant contains a null value and if he still is formed with a valid data object. For example applied during data conversion, reading from I / O, or if we call a function without the value.
        //! @param void
        //! @return bool retBool
        public bool IsNull()
        {
            return (Value == null);
        }

        /// <summary>
        /// Prüft ob der Variant einen in der Klasse unterstützten
        /// nativen Wert verwendet.
        /// </summary>
        /// <returns></returns>
        //! @brief Check native variant.
        //! @param void
        //! @return bool retBool
        private bool IsNative()
        {            
            TypeCode typecode;
            if (Value is IConvertible)
            {
                typecode = ((IConvertible)Value).GetTypeCode();
                // Relies on the TypeCode order Char, SByte, Byte, Int16, UInt16, Int32, UInt32,
                // Int64, UInt64, Single, Double. Boolean and Decimal lie outside that range and
                // are not native.
                if (TypeCode.Char <= typecode && typecode <= TypeCode.Double)
                {
                    return true;
                }
            }
            return false;
            
        }

        /// <summary>
        /// Einen Variant auf ein Trennzeichen auffplitten.
        /// Mehrere Trennzeichen hintereinanderhängend werden ignoriert.
        /// z.B. Line.Split(';',' ',':',',');
        /// </summary>
        /// <param name="delim"></param>
        /// <returns>Array von Variants</returns>
        //! @brief Split a variant array.
        //! @details  Split up a variant array at a divider. Several consecutive dividers will be ignored.
        //! @param char[] delim
        //! @return Variant retVariant
        public Variant[] Split(char[] delim)
        {
            String[] s = null;
            Variant[] r = null;
            String t = ToText();
            if (t == null) return null;
            // Consecutive delimiters produce no empty entries: "a;;b" split on ';' gives "a" and
            // "b". Each part is a text Variant. A null value splits the text "<null>".
            s = t.Split(delim, StringSplitOptions.RemoveEmptyEntries);
            r = new Variant[s.Length];
            for (int i = 0; i < s.Length; i++) r[i] = new Variant(s[i]);
            return r;
        }

        /// stellt den HashCode des Wertes bereit
        //! @brief Get the hashcode.
        //! @param void
        //! @return int retInt
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        //! @brief Check for equality.
        //! @param obj object
        //! @return bool retBool
        public override bool Equals(object obj)
        {
            if (obj is Variant)
            {
                // Equality is by text, so 5, 5.0 and "5" are all equal here; otherwise reference
                // equality decides.
                if(((Variant)obj).ToText().Equals(ToText()))
                {                                     
                    return true;
                }
            }
            return base.Equals(obj);
        }

        //! @brief Get the type of the value.
        //! @param void
        //! @return Type retType
        public Type GetTypeCode()
        {
            // Returns the wrapped value's CLR type, not a System.TypeCode. A null value throws.
            return Value.GetType();
        }            
    }
}
