using System;
using System.Runtime.InteropServices;


namespace LorbeRex
{
	/// <summary>
	/// Globale Klasse zum Lesen der Daten des Hardlock
	/// </summary>
	internal static class CHardlock
	{
		// Struktur der Daten im Hardlock
		private enum VARID
		{
			/// <summary>
			/// Word indices into the 15-word payload read from the key. eMaxData sizes the read
			/// buffers.
			/// </summary>
			eVendorPos	= 0,	// Position der Vendor-ID im Datenblock
			eVersID		= 1,	// Programmversion-ID
			eVersTyp	= 2,	// Programmversions-Typ Berechtigung zum Öffnen des Frames MIRENO im Teach-Frame z.B. 1
			eSalesTyp	= 3,	// Sales-Berechtigung am HL - innerhalb der Frames z.B. 3
			eUserLevel	= 4,	// Userlevel zum Freischalten von Funktionen in Frames z.B. Entwickler 4
			eMaxData	= 15	// max. Anzahl payload-data	
		};

		/// <summary>
		/// Negative results of Checklock; 1 means success.
		/// </summary>
		private enum LOCKERROR
		{
			eNoLockErr		= -1,	// kein Hardlock gefunden
			eDataReadErr	= -2,   // gefundener Hardlock ließ die Daten nicht lesen
			eNoVendorErr 	= -3,	// Vendor-Daten im gefundenen Hardlock falsch
			eNoVersionIdErr = -4,	// im gefundenen Hardlock keine Versions-ID gefunden
			eWrongVersion	= -5    // im gefundenen Hardlock keine passende Version gefunden
		};

		#region FUNCTION
		//---------------------------------------------
		// Funktion : Init
		// Zweck : initialisieren aller Treiber-Bibliotheken
		// 
		// Ausgabegröße : >= 1 Erfolg; < 0 Fehler
        //---------------------------------------------
        public static int Init()
        {
            return MXAPI.Matrix.Init_MatrixAPI();
        }
			
		//---------------------------------------------
		// Funktion : Checklock
		// Zweck :	sucht im System nach einem HW-Lock
		//			im Erfolgsfall werden Vendor- und Versionsdaten des HWKey geprüft
		// 
        // Ausgabegröße : 1 = Hwkey-Version gefunden
        //               -1..-5 bestimmen welcher Fehler aufgetreten ist
		public static int Checklock()
		{
            // Every read calls Dongle_Find again and stores the port in m_DNG_Port, which the
            // following Dongle_Count and ReadData use. Zero or less means no key was found.
            if ( 0 >= (m_DNG_Port = MXAPI.Matrix.Dongle_Find())) return (int)LOCKERROR.eNoLockErr;

            // Any negative result from GetVendor becomes eDataReadErr here, including its own
            // eNoLockErr.
            int iTheVendor = GetVendor();
            if (iTheVendor < 0) return (int)LOCKERROR.eDataReadErr;

            string keyVersion = GetVersionKey();
            // A version ID of zero or less, including the error codes from GetVersionID, yields
            // null and this code.
            if (null == keyVersion) return (int)LOCKERROR.eNoVersionIdErr;
            // Exact ordinal string comparison against cVersKey.
            if (CHardlock.cVersKey != keyVersion) return (int)LOCKERROR.eWrongVersion;

            return 1;
		}

		//---------------------------------------------
		// Funktion : GetVendor
		// Zweck :	liest die Vendor-ID aus der Payload des CHL
		// 
		// Ausgabegröße : int
		//				< 0 Fehler
		//				sonst Vendor-ID
		public static int GetVendor()
		{
		     int[] TypVar = new int[ (int) VARID.eMaxData];

             if (0 >= (m_DNG_Port = MXAPI.Matrix.Dongle_Find())) return (int)LOCKERROR.eNoLockErr;

             Int16 actual = MXAPI.Matrix.Dongle_Count(m_DNG_Port);
             // ReadData writes 15 words starting at TypVar[0], so the array must hold at least 15
             // elements. Keep eMaxData at 15 or more.
             Int16 ret = MXAPI.Matrix.Dongle_ReadData((int)cUsrID, ref TypVar[0], 15, actual, m_DNG_Port);
             if( 0 >= ret ) return (int)LOCKERROR.eNoLockErr;

             return TypVar[(int)VARID.eVendorPos];
        }
		#endregion

		#region PROPERTIES
		//---------------------------------------------
		// Funktion : GetVersionID
		// Zweck : prüft die Payload des gefundenen CHL-Key auf Vorhandensein des
		//			gültigen Version's-Eintrag z.B. gültige Programmversionen oder
		//			andere Stempel
		// 
		// Ausgabegröße : 0..999
		public static int GetVersionID()
		{
             int[] TypVar = new int[ (int) VARID.eMaxData];

		    if (0 >= (m_DNG_Port = MXAPI.Matrix.Dongle_Find())) return (int)LOCKERROR.eNoLockErr;

    		Int16 actual = MXAPI.Matrix.Dongle_Count(m_DNG_Port);
            Int16 ret = MXAPI.Matrix.Dongle_ReadData((int)cUsrID, ref TypVar[0], 15, actual, m_DNG_Port);
            if (0 >= ret) return (int)LOCKERROR.eNoLockErr;

		    return TypVar[(int)VARID.eVersID];
        }


		public static string GetVersionKey()
		{
			string tempString	= "";
			string tempKey		= "";

			int tempVers = GetVersionID();
			if( 0 >= tempVers ) return null;

			// interne Zahlencodes entschlüsseln und in für Text aufbereiten
			tempString = tempVers.ToString();
			// Splits the decimal digits into the first digit, the second digit and the rest: 119
			// gives "1_1_9" and 1234 gives "1_2_34". The ID needs at least two digits, because
			// Substring(1, 1) throws on a one-digit string.
			if (" " == tempString.Remove(1)) tempKey = "0"; else tempKey = tempString.Remove(1);
			tempKey += "_";
			tempKey += tempString.Substring(1, 1);
			tempKey += "_";
			tempKey += tempString.Substring(2);

			return tempKey;
		}

		//---------------------------------------------
		// Funktion : IsDevelooper
		// Zweck : prüft die Payload des gefundenen CHL ob im Userlevel Entwickler 
		//			 gekennzeichnet ist. Damit können auch Funktionen in der GUI freigeschaltet werden.
		// 
		// Ausgabegröße : false / true
		public static bool IsDevelooper()
		{
            try
            {
                if (0 >= (m_DNG_Port = MXAPI.Matrix.Dongle_Find())) return false;

                Int16 actual = MXAPI.Matrix.Dongle_Count(m_DNG_Port);
                // Reads into the shared static buffer, so concurrent calls overwrite each other's
                // data.
                Int16 ret = MXAPI.Matrix.Dongle_ReadData((int)cUsrID, ref DNG_Verstyp[0], 15, actual, m_DNG_Port);
                if (0 >= ret) return false;

                // Tests bit 0x4 of the user-level word: levels 4, 5 and 7 pass, level 3 does not.
                return ((DNG_Verstyp[(int)VARID.eUserLevel] & 0x4) > 0);
            }
            catch
            {
                // Any exception from the native calls counts as not a developer.
                return false;
            }
		}

		#endregion

        // erwartete Version im Hardlock
        const string cVersKey = "0_1_19";

        // INIT-Daten zum Hardlock
        private static int cUsrID = 14211;                      // User-ID

		// Infos des Hardlock
        private static Int16 m_DNG_Port = 85;                   // zu bedienender Port
		/// <summary>
		/// Sized by eMaxData to hold the 15 words ReadData writes.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
		static Int32[] DNG_Verstyp 		= new Int32[(int)VARID.eMaxData];	// Ergebnisbereich ReadData ID's


    }	// end of class
	
}
