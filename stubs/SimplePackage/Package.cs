// Stand-in for the package file library SimplePackage.dll (the .MIRENO package of LorbeRex).
// A package is a zip archive of named byte entries. With a password the archive is encrypted
// (AES-256-CBC, key from PBKDF2 over the password and a random salt) and carries an HMAC, so a
// wrong password is refused instead of giving garbage.
//
// File layout: "SPKG" | version byte 1 | flag (0 = plain, 1 = password) |
//   plain:    zip bytes
//   password: salt[16] | iv[16] | hmac-sha256[32] over iv+cipher | cipher
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;

namespace SimplePackage
{
    public class Package
    {
        private static readonly byte[] Magic = Encoding.ASCII.GetBytes("SPKG");
        private const int Iterations = 10000;

        // insertion order is kept for FileNames()
        private readonly List<string> names = new List<string>();
        private readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Loads the package at path.
        /// Returns 1 when loaded; 2 when the package is password protected and pwd is null or
        /// wrong; 0 when the file cannot be read or is no package.
        /// </summary>
        public int LoadPackage(string path, string pwd)
        {
            byte[] raw;
            try
            {
                raw = File.ReadAllBytes(path);
            }
            catch (Exception)
            {
                return 0;
            }
            if (raw.Length < 6 || raw[0] != Magic[0] || raw[1] != Magic[1] || raw[2] != Magic[2] || raw[3] != Magic[3] || raw[4] != 1)
                return 0;

            byte[] zip;
            if (raw[5] == 0)
            {
                zip = new byte[raw.Length - 6];
                Buffer.BlockCopy(raw, 6, zip, 0, zip.Length);
            }
            else
            {
                if (pwd == null || raw.Length < 6 + 64)
                    return 2;
                byte[] salt = new byte[16], iv = new byte[16], mac = new byte[32];
                Buffer.BlockCopy(raw, 6, salt, 0, 16);
                Buffer.BlockCopy(raw, 22, iv, 0, 16);
                Buffer.BlockCopy(raw, 38, mac, 0, 32);
                byte[] cipher = new byte[raw.Length - 70];
                Buffer.BlockCopy(raw, 70, cipher, 0, cipher.Length);

                byte[] encKey, macKey;
                DeriveKeys(pwd, salt, out encKey, out macKey);
                if (!FixedTimeEquals(mac, ComputeMac(macKey, iv, cipher)))
                    return 2;
                using (Aes aes = Aes.Create())
                {
                    aes.Key = encKey;
                    aes.IV = iv;
                    using (ICryptoTransform dec = aes.CreateDecryptor())
                        zip = dec.TransformFinalBlock(cipher, 0, cipher.Length);
                }
            }

            try
            {
                names.Clear();
                files.Clear();
                using (ZipArchive archive = new ZipArchive(new MemoryStream(zip), ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        using (Stream s = entry.Open())
                        using (MemoryStream ms = new MemoryStream())
                        {
                            s.CopyTo(ms);
                            AddFile(entry.FullName, ms.ToArray());
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Names of the entries, in the order they were added.
        /// </summary>
        public IEnumerable<string> FileNames()
        {
            return names.ToArray();
        }

        /// <summary>
        /// Content of the named entry, or null if the package has no such entry.
        /// </summary>
        public byte[] GetFileContent(string name)
        {
            byte[] content;
            if (files.TryGetValue(name, out content))
                return content;
            return null;
        }

        /// <summary>
        /// Adds an entry, or replaces the content of an entry of that name.
        /// </summary>
        public void AddFile(string name, byte[] content)
        {
            if (!files.ContainsKey(name))
                names.Add(name);
            files[name] = content ?? new byte[0];
        }

        /// <summary>
        /// Writes the package to path, protected by pwd unless pwd is null.
        /// Returns 1 on success, 0 on failure.
        /// </summary>
        public int SavePackage(string path, string pwd)
        {
            try
            {
                byte[] zip;
                using (MemoryStream ms = new MemoryStream())
                {
                    using (ZipArchive archive = new ZipArchive(ms, ZipArchiveMode.Create, true))
                    {
                        foreach (string name in names)
                        {
                            ZipArchiveEntry entry = archive.CreateEntry(name);
                            using (Stream s = entry.Open())
                                s.Write(files[name], 0, files[name].Length);
                        }
                    }
                    zip = ms.ToArray();
                }

                using (MemoryStream outs = new MemoryStream())
                {
                    outs.Write(Magic, 0, 4);
                    outs.WriteByte(1);
                    if (pwd == null)
                    {
                        outs.WriteByte(0);
                        outs.Write(zip, 0, zip.Length);
                    }
                    else
                    {
                        outs.WriteByte(1);
                        byte[] salt = new byte[16], iv;
                        using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                            rng.GetBytes(salt);
                        byte[] encKey, macKey, cipher;
                        DeriveKeys(pwd, salt, out encKey, out macKey);
                        using (Aes aes = Aes.Create())
                        {
                            aes.Key = encKey;
                            aes.GenerateIV();
                            iv = aes.IV;
                            using (ICryptoTransform enc = aes.CreateEncryptor())
                                cipher = enc.TransformFinalBlock(zip, 0, zip.Length);
                        }
                        outs.Write(salt, 0, 16);
                        outs.Write(iv, 0, 16);
                        outs.Write(ComputeMac(macKey, iv, cipher), 0, 32);
                        outs.Write(cipher, 0, cipher.Length);
                    }
                    File.WriteAllBytes(path, outs.ToArray());
                }
            }
            catch (Exception)
            {
                return 0;
            }
            return 1;
        }

        private static void DeriveKeys(string pwd, byte[] salt, out byte[] encKey, out byte[] macKey)
        {
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(pwd), salt, Iterations))
            {
                encKey = kdf.GetBytes(32);
                macKey = kdf.GetBytes(32);
            }
        }

        private static byte[] ComputeMac(byte[] macKey, byte[] iv, byte[] cipher)
        {
            using (HMACSHA256 hmac = new HMACSHA256(macKey))
            {
                hmac.TransformBlock(iv, 0, iv.Length, null, 0);
                hmac.TransformFinalBlock(cipher, 0, cipher.Length);
                return hmac.Hash;
            }
        }

        private static bool FixedTimeEquals(byte[] a, byte[] b)
        {
            int diff = a.Length ^ b.Length;
            for (int i = 0; i < a.Length && i < b.Length; i++)
                diff |= a[i] ^ b[i];
            return diff == 0;
        }
    }
}
