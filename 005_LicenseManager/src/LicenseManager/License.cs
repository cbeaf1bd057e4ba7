/*
 * Decrypts an encrypted JSON license file with a password-based Rijndael scheme and decides
 * whether it allows a given product, district name, coordinate rectangle and machine on the
 * current date. The License constructor decrypts and deserializes the file into a LicenseObject
 * and keeps a default object if any step throws. IsValid then checks districts, stations, the
 * expiry date and products in that order, and Info builds a readable summary from the same data.
 * Machine identity comes from GetComputerID, which joins two WMI properties. Helper classes
 * generate and use RSA keys and produce hex SHA-256, MD5 and SHA-512 digests. Format strings, WMI
 * names and hash names are read from StringTable.
 */
namespace LicenseManager
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Management;
    using System.Text;

    using Strings;

    using Newtonsoft.Json;

    #endregion

    /// <summary>
    /// Read-only view over one decrypted license, plus the checks that run against it; it never
    /// writes the license back.
    /// </summary>
    public class License
    {
        #region Properties

        /// <summary>
        /// Each public property reads straight from licenseObject, so after a failed load they
        /// return the defaults from the field initializer: 1 Jan 1900 dates, empty lists and null
        /// strings.
        /// </summary>
        public DateTime DataWaznosci
        {
            get
            {
                return this.licenseObject.DataWygasnieciaLicencji;
            }
        }

        public List<string> IdStanowisk
        {
            get
            {
                return this.licenseObject.IdentyfikatoryStanowisk;
            }
        }

        public List<PowiatLicense> Powiaty
        {
            get
            {
                return this.licenseObject.Powiaty;
            }
        }

        public List<string> Produkty
        {
            get
            {
                return this.licenseObject.Produkty;
            }
        }
        public string NrLicencji
        {
            get
            {
                return this.licenseObject.NrLicencji;
            }
        }

        public string NrFaktury
        {
            get
            {
                return this.licenseObject.NrFaktury;
            }
        }

        public DateTime DataWaznosciAktualizacji
        {
            get
            {
                return this.licenseObject.DataWaznosciAktualizacji;
            }
        }

        public string Licencjobiorca
        {
            get
            {
                return this.licenseObject.Licencjobiorca;
            }
        }

        public string Opis
        {
            get
            {
                return this.licenseObject.Komentarz;
            }
        }

        /// <summary>
        /// Rebuilt on every read by appending sections in a fixed order: licence number or machine
        /// ID, expiry, stations, districts, products; sections whose list is null or empty are left
        /// out.
        /// </summary>
        public string Info
        {
            get
            {
                string txt = StringTable.EmptyText();
                // A license without a number shows the local machine ID instead, so the user has a
                // value to send when asking for a license.
                if (!string.IsNullOrEmpty(this.licenseObject.NrLicencji))
                {
                    txt += string.Format(StringTable.LicenseFormat(), this.licenseObject.NrLicencji, this.licenseObject.Licencjobiorca);
                }
                else
                {
                    txt += StringTable.ComputerIdPrefix() +                           License.GetComputerID();
                }
                // Expiry is shown only when strictly between 1 Jan 2000 and 1 Jan 2099; for
                // example 30 Jun 2030 is listed, while the 1900 default or 31 Dec 2099 are not.
                if (this.licenseObject.DataWygasnieciaLicencji < new DateTime(2099, 1, 1) && this.licenseObject.DataWygasnieciaLicencji > new DateTime(2000, 1, 1))
                {
                    txt += string.Format(StringTable.ExpiryFormat(), this.licenseObject.DataWygasnieciaLicencji.ToString(StringTable.DateFormat()));
                }
                // The local machine ID is printed above the licensed station list so the two can
                // be compared by eye.
                if (this.licenseObject.IdentyfikatoryStanowisk != null && this.licenseObject.IdentyfikatoryStanowisk.Count > 0)
                {
                    string clist = StringTable.EmptyText();
                    txt += string.Format(StringTable.ComputerIdFormat(), License.GetComputerID());
                    foreach (string s in this.licenseObject.IdentyfikatoryStanowisk)
                    {
                        clist += s.Trim() + Environment.NewLine;
                    }
                    txt += StringTable.StationsHeader() + clist;
                }
                // Districts are listed by trimmed namespace only; their corner coordinates are not
                // shown.
                if (this.licenseObject.Powiaty != null && this.licenseObject.Powiaty.Count > 0)
                {
                    string clist = StringTable.EmptyText();
                    foreach (PowiatLicense p in this.licenseObject.Powiaty)
                    {
                        clist += p.PrzestrzenNazw.Trim() + Environment.NewLine;
                    }
                    txt += StringTable.DistrictsHeader() + clist;
                }
                if (this.licenseObject.Produkty != null && this.licenseObject.Produkty.Count > 0)
                {
                    string clist = StringTable.EmptyText();
                    foreach (string s in this.licenseObject.Produkty)
                    {
                        clist += s.Trim() + Environment.NewLine;
                    }
                    txt += StringTable.ProductsHeader() + clist;
                }
                return txt;
            }
        }

        // Private properties
        private LicenseObject licenseObject = new LicenseObject(new DateTime(1900, 1, 1), new List<string>(), new List<PowiatLicense>(), new List<string>(), new DateTime(1900, 1, 1), null, null, null, null);

        /// <summary>
        /// Set to false by LoadLicense on failure, but IsValid resets it to true at the start of
        /// every call, so only IsValid's own checks decide its return value.
        /// </summary>
        private bool licenseIsValid = true;

        /// <summary>
        /// Field initializers run before the constructor body, so this date is taken once when the
        /// object is built and every later IsValid call compares against that same value.
        /// </summary>
        private DateTime currentDate = Tools.RequestMultipleTimes();

        #endregion

        #region Public methods

        /// <summary>
        /// Loading happens here, and any exception is caught inside LoadLicense, so construction
        /// does not throw for a missing file, a wrong key or bad JSON.
        /// </summary>
        public License(string fileName, string key)
        {
            LoadLicense(key, fileName);
        }

        /// <summary>
        /// Every argument is optional: a null argument skips its check, and an empty list in the
        /// license also skips the matching check. Checks run in order and the first failing one
        /// returns false at once; for example a valid district with an unlisted product still
        /// returns false.
        /// </summary>
        public bool IsValid(string produkt = null, string przestrzenNazw = null, PointLicense ld = null, PointLicense pg = null)
        {
            this.licenseIsValid = true;

            bool licenseZawieraOPrzetwarzanyPowiat = false;

            if (this.licenseObject != null)
            {
                // The rectangle check runs only when both corners are given; passing just one
                // skips it.
                if (ld != null && pg != null)
                {
                    if (this.licenseObject.Powiaty != null && this.licenseObject.Powiaty.Count > 0)
                    {
                        licenseZawieraOPrzetwarzanyPowiat = false;

                        foreach (PowiatLicense p in this.licenseObject.Powiaty)
                        {
                            // All four inequalities are strict, so the rectangle must lie fully
                            // inside some district. Example: district corners (0,0) and (100,100);
                            // request (10,10)-(90,90) passes, but (0,10)-(90,90) fails because 0 >
                            // 0 is false.
                            if (ld.X > p.NaroznikLD.X && ld.Y > p.NaroznikLD.Y && pg.X < p.NaroznikPG.X && pg.Y < p.NaroznikPG.Y)
                            {
                                licenseZawieraOPrzetwarzanyPowiat = true;
                                break;
                            }
                        }
                        if (!licenseZawieraOPrzetwarzanyPowiat)
                        {
                            return false;
                        }
                    }
                }

                if (przestrzenNazw != null)
                {
                    if (this.licenseObject.Powiaty != null && this.licenseObject.Powiaty.Count > 0)
                    {
                        licenseZawieraOPrzetwarzanyPowiat = false;

                        foreach (PowiatLicense p in this.licenseObject.Powiaty)
                        {
                            // The license entry is trimmed but the argument is not, so " ABC"
                            // never matches "ABC". An entry with an empty namespace matches any
                            // name.
                            if (przestrzenNazw == p.PrzestrzenNazw.Trim() || p.PrzestrzenNazw == string.Empty)
                            {
                                licenseZawieraOPrzetwarzanyPowiat = true;
                                break;
                            }
                        }

                        if (!licenseZawieraOPrzetwarzanyPowiat)
                        {
                            return false;
                        }
                    }
                }

                // A station list means the license is tied to machines: the local ID must equal
                // one trimmed entry exactly.
                if (this.licenseObject.IdentyfikatoryStanowisk != null)
                {
                    if (this.licenseObject.IdentyfikatoryStanowisk != null)
                    {
                        if (this.licenseObject.IdentyfikatoryStanowisk.Count > 0)
                        {
                            licenseZawieraOPrzetwarzanyPowiat = false;

                            foreach (string s in this.licenseObject.IdentyfikatoryStanowisk)
                            {
                                // GetComputerID runs a new WMI query on every loop pass. If it
                                // fails it returns an error message, which will not match a normal
                                // station entry.
                                if (License.GetComputerID() == s.Trim())
                                {
                                    licenseZawieraOPrzetwarzanyPowiat = true;
                                    break;
                                }
                            }
                            if (!licenseZawieraOPrzetwarzanyPowiat)
                            {
                                return false;
                            }
                        }
                    }
                }
                // Expiry only clears the flag and does not return, so the product check below
                // still runs and its return value still comes first.
                if (this.currentDate > this.licenseObject.DataWygasnieciaLicencji)
                {
                    this.licenseIsValid = false;
                }
                if (produkt != null)
                {
                    if (this.licenseObject.Produkty != null && this.licenseObject.Produkty.Count > 0)
                    {
                        licenseZawieraOPrzetwarzanyPowiat = false;

                        foreach (string s in this.licenseObject.Produkty)
                        {
                            if (produkt == s.Trim())
                            {
                                licenseZawieraOPrzetwarzanyPowiat = true;
                                break;
                            }
                        }
                        if (!licenseZawieraOPrzetwarzanyPowiat)
                        {
                            return false;
                        }
                    }
                }
            }
            else
            {
                // Reached when deserialization produced null, for example when the decrypted text
                // is the JSON literal null.
                this.licenseIsValid = false;
            }
            return this.licenseIsValid;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Decrypts first and then deserializes. If decryption throws, licenseObject keeps its
        /// default; if only deserialization throws, the default also stays because the assignment
        /// never happens.
        /// </summary>
        private void LoadLicense(string key, string fileName)
        {
            string txt = StringTable.EmptyText();
            try
            {
                txt = RijndaelWrapper.Decrypt(key, File.ReadAllText(fileName));
                this.licenseObject = (LicenseObject)JsonConvert.DeserializeObject(txt, typeof(LicenseObject));
            }
            catch (Exception)
            {
                // Every failure, including a wrong key, corrupt Base64 or malformed JSON, ends
                // here silently with no message kept.
                this.licenseIsValid = false;
                return;
            }
        }

        #endregion

        #region Static methods

        /// <summary>
        /// Concatenates the two named properties of every object returned by the WMI query, in
        /// enumeration order. With two results the ID is first1 second1 first2 second2, so a change
        /// in the result order or count changes the ID.
        /// </summary>
        public static string GetComputerID()
        {
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(
                  StringTable.WmiQuery(),
                  StringTable.WmiScope());
                StringBuilder sb = new StringBuilder();
                foreach (ManagementObject share in searcher.Get())
                {
                    sb.Append(share[StringTable.FirstWmiProperty()]);
                    sb.Append(share[StringTable.SecondWmiProperty()]);
                }
                return sb.ToString();
            }
            catch (Exception e)
            {
                // Errors become an ID string instead of an exception, so Info and IsValid keep
                // working and simply show or compare the error text.
                return StringTable.ComputerIdErrorPrefix() + e.Message;
            }
        }

        #endregion
    }

    /// <summary>
    /// Data carried inside the encrypted file. Dates and lists are read-only after construction,
    /// while the four text fields also have setters.
    /// </summary>
    public class LicenseObject
    {
        private DateTime dataWygasnieciaLicencji;
        private List<string> identyfikatoryStanowisk;
        private List<PowiatLicense> powiaty;
        private List<string> produkty;
        private DateTime dataWaznosciAktualizacji;
        private string licencjobiorca;
        private string nrLicencji;
        private string nrFaktury;
        private string komentarz;

        public DateTime DataWygasnieciaLicencji
        {
            get
            {
                return this.dataWygasnieciaLicencji;
            }
        }

        public List<string> IdentyfikatoryStanowisk
        {
            get
            {
                return this.identyfikatoryStanowisk;
            }
        }

        public List<PowiatLicense> Powiaty
        {
            get
            {
                return this.powiaty;
            }
        }

        public List<string> Produkty
        {
            get
            {
                return this.produkty;
            }
        }

        public DateTime DataWaznosciAktualizacji
        {
            get
            {
                return this.dataWaznosciAktualizacji;
            }
        }

        public string Licencjobiorca
        {
            get
            {
                return this.licencjobiorca;
            }
            set
            {
                this.licencjobiorca = value;
            }
        }

        public string NrLicencji
        {
            get
            {
                return this.nrLicencji;
            }
            set
            {
                this.nrLicencji = value;
            }
        }

        public string NrFaktury
        {
            get
            {
                return this.nrFaktury;
            }
            set
            {
                this.nrFaktury = value;
            }
        }

        public string Komentarz
        {
            get
            {
                return this.komentarz;
            }
            set
            {
                this.komentarz = value;
            }
        }

        /// <summary>
        /// This is the only constructor. Newtonsoft.Json therefore builds instances through it,
        /// matching JSON property names to parameter names, which is how the getter-only dates and
        /// lists are filled during deserialization.
        /// </summary>
        public LicenseObject(DateTime dataWygasnieciaLicencji, List<string> identyfikatoryStanowisk, List<PowiatLicense> powiaty, List<string> produkty, DateTime dataWaznosciAktualizacji, string licencjobiorca, string nrLicencji, string nrFaktury, string komentarz)
        {
            this.dataWygasnieciaLicencji = dataWygasnieciaLicencji;
            this.identyfikatoryStanowisk = identyfikatoryStanowisk;
            this.powiaty = powiaty;
            this.produkty = produkty;
            this.dataWaznosciAktualizacji = dataWaznosciAktualizacji;
            this.licencjobiorca = licencjobiorca;
            this.nrLicencji = nrLicencji;
            this.nrFaktury = nrFaktury;
            this.komentarz = komentarz;
        }

        /// <summary>
        /// Produces the indented JSON that ParseLicense and LoadLicense read back; it is plain text
        /// until passed to RijndaelWrapper.Encrypt.
        /// </summary>
        public string SerializeSelf()
        {
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        public static LicenseObject ParseLicense(string json)
        {
            return (LicenseObject)JsonConvert.DeserializeObject(json, typeof(LicenseObject));
        }
    }

    /// <summary>
    /// Plain mutable coordinate pair used for district corners and for the rectangle passed to
    /// IsValid.
    /// </summary>
    public class PointLicense
    {
        // Values
        private double x;
        private double y;
        
        public double X
        {
            get
            {
                return this.x;
            }
            set
            {
                this.x = value;
            }
        }
        public double Y
        {
            get
            {
                return this.y;
            }
            set
            {
                this.y = value;
            }
        }

        public PointLicense(double x, double y)
        {
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// One licensed district: a namespace name plus lower-left-style and upper-right-style corners
    /// that IsValid uses as strict bounds.
    /// </summary>
    public class PowiatLicense
    {
        private string przestrzenNazw;
        private PointLicense naroznikLD;
        private PointLicense naroznikPG;

        /// <summary>
        /// Callers that leave out the namespace get the fixed default literal, which matches only
        /// that same literal in IsValid.
        /// </summary>
        public PowiatLicense(PointLicense naroznikLD, PointLicense naroznikPG, string przestrzenNazw = "D0W0LN4")
        {
            this.naroznikLD = naroznikLD;
            this.naroznikPG = naroznikPG;
            this.przestrzenNazw = przestrzenNazw;
        }

        public PointLicense NaroznikLD
        {
            get
            {
                return this.naroznikLD;
            }
        }

        public PointLicense NaroznikPG
        {
            get
            {
                return this.naroznikPG;
            }
        }

        public string PrzestrzenNazw
        {
            get
            {
                return this.przestrzenNazw;
            }
        }
    }

    /// <summary>
    /// Password-based symmetric encryption. Output is Base64 of salt (32 bytes), then IV (32
    /// bytes), then ciphertext, and Decrypt expects exactly this layout.
    /// </summary>
    public class RijndaelWrapper
    {
        /// <summary>
        /// Used as the key size, the block size and, divided by 8, the salt and IV length in bytes,
        /// so changing it changes all of them together and breaks files written before.
        /// </summary>
        private const int KeySize = 256;
        private const int DerivationIterations = 1000;

        public static string Encrypt(string key, string plaintext)
        {
            // A fresh random salt and IV are drawn on each call, so encrypting the same text twice
            // gives different output.
            byte[] SaltKey = GenerateRandomEntropy(KeySize);
            byte[] VIKey = GenerateRandomEntropy(KeySize);

            byte[] arrayEncryptedText;

            byte[] arrayPlainText = Encoding.UTF8.GetBytes(plaintext);

            using (var rfc = new System.Security.Cryptography.Rfc2898DeriveBytes(key, SaltKey, DerivationIterations))
            {
                // PBKDF2 with 1000 iterations turns the password and salt into a 32-byte key;
                // Decrypt repeats it with the stored salt to get the same key.
                byte[] tempKey = rfc.GetBytes(KeySize / 8);

                using (var rmCrypto = new System.Security.Cryptography.RijndaelManaged())
                {
					// A 256-bit block size makes the 32-byte IV valid and pads ciphertext to
					// multiples of 32 bytes. Example: 50 plaintext bytes become 64 ciphertext
					// bytes, giving 128 bytes before Base64.
					rmCrypto.BlockSize = KeySize;
                    rmCrypto.Mode = System.Security.Cryptography.CipherMode.CBC;
                    rmCrypto.Padding = System.Security.Cryptography.PaddingMode.PKCS7;

                    using (var encryptor = rmCrypto.CreateEncryptor(tempKey, VIKey))
                    {
                        using (var memoryStream = new MemoryStream())
                        {
                            // Najpierw jest zapisywane SALT i XorIV
                            // Potem tekst xorowany z kluczem

                            using (var cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, encryptor, System.Security.Cryptography.CryptoStreamMode.Write))
                            {
                                // The derived key also feeds Tools.Xor before encryption, and
                                // Decrypt applies the same Tools.Xor after decryption, so both
                                // sides must stay matched.
                                cryptoStream.Write(Tools.Xor(tempKey, arrayPlainText), 0, arrayPlainText.Length);
                                cryptoStream.FlushFinalBlock();

                                // The prefix is copied from the stream before the using blocks
                                // close it, so the result is complete when the method returns.
                                arrayEncryptedText =
                                    SaltKey.Concat(VIKey).ToArray().Concat(memoryStream.ToArray()).ToArray();

                                memoryStream.Close();
                                cryptoStream.Close();
                            }
                        }
                    }
                }
            }

            return Convert.ToBase64String(arrayEncryptedText);
        }

        /// <summary>
        /// A wrong key or damaged data normally makes the padding check throw here; LoadLicense
        /// catches that.
        /// </summary>
        public static string Decrypt(string key, string ciphertext)
        {
            var arrayCipherText = Convert.FromBase64String(ciphertext);

            byte[] SaltKey = arrayCipherText.Take(KeySize / 8).ToArray();
            // Byte offsets follow Encrypt's layout: salt at 0 to 31, IV at 32 to 63, ciphertext
            // from 64 (KeySize / 4) onward.
            byte[] VIKey = arrayCipherText.Skip(KeySize / 8).Take(KeySize / 8).ToArray();

            // Get the actual cipher text part
            byte[] arrayEncryptedText = arrayCipherText.Skip(KeySize / 4).Take(arrayCipherText.Length - KeySize / 4).ToArray();

            using (var rfc = new System.Security.Cryptography.Rfc2898DeriveBytes(key, SaltKey, DerivationIterations))
            {
                byte[] tempKey = rfc.GetBytes(KeySize / 8);

                using (var rmCrypto = new System.Security.Cryptography.RijndaelManaged())
                {
					rmCrypto.BlockSize = KeySize;
                    rmCrypto.Mode = System.Security.Cryptography.CipherMode.CBC;
                    rmCrypto.Padding = System.Security.Cryptography.PaddingMode.PKCS7;

                    using (var decryptor = rmCrypto.CreateDecryptor(tempKey, VIKey))
                    {
                        using (var memoryStream = new MemoryStream(arrayEncryptedText))
                        {
                            using (var cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, decryptor, System.Security.Cryptography.CryptoStreamMode.Read))
                            {
                                // The ciphertext length is an upper bound for the plaintext
                                // because padding only adds bytes.
                                var arrayPlainText = new byte[arrayEncryptedText.Length];

                                // A single Read fills the buffer; its return value is the real
                                // plaintext length, and only that many bytes are decoded below.
                                var decryptedByteCount = cryptoStream.Read(arrayPlainText, 0, arrayPlainText.Length);

                                cryptoStream.Close();
                                memoryStream.Close();

                                // Tools.Xor is applied to the whole buffer, including unused
                                // trailing bytes, but GetString stops at decryptedByteCount.
                                return Encoding.UTF8.GetString(Tools.Xor(tempKey, arrayPlainText), 0, decryptedByteCount);
                            }
                        }
                    }
                }
            }
        }

        #region Private methods

        /// <summary>
        /// Converts a bit count to bytes: 256 bits gives 32 random bytes.
        /// </summary>
        private static byte[] GenerateRandomEntropy(int length)
        {
            return GenerateRandomBytes(length / 8);
        }

        private static byte[] GenerateRandomBytes(int bytes)
        {
            byte[] data = new byte[bytes];
            using (var provider = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                provider.GetBytes(data);
            }
            return data;
        }

        #endregion
    }

    /// <summary>
    /// Keys travel as .NET RSA XML strings, and signatures travel as Base64.
    /// </summary>
    public static class RSAWrapper
    {
        #region Static methods

        /// <summary>
        /// The returned XML includes the private parameters, so it can sign and can be reduced to a
        /// public key by the overload below.
        /// </summary>
        public static string GenerateKey(int bitSize = 2048)
        {            
            using (var provider = new System.Security.Cryptography.RSACryptoServiceProvider(bitSize))  // 2048
            {
                return provider.ToXmlString(true);
            }
        }

        /// <summary>
        /// Loads a full key and exports only its public part, which is what VerifySignature needs.
        /// </summary>
        public static string GenerateKey(string privateKey)
        {
            using (var provider = new System.Security.Cryptography.RSACryptoServiceProvider())
            {
                provider.FromXmlString(privateKey);
                return provider.ToXmlString(false);
            }
        }

        /// <summary>
        /// Signs the UTF-8 bytes of the text using the hash named in StringTable, mapped to its
        /// OID.
        /// </summary>
        public static string Sign(string privateKey, string data)
        {
            byte[] signatureBytes;
            using (var provider = new System.Security.Cryptography.RSACryptoServiceProvider())
            {
                var dataToSign = Encoding.UTF8.GetBytes(data);
                provider.FromXmlString(privateKey);
                signatureBytes = provider.SignData(dataToSign, System.Security.Cryptography.CryptoConfig.MapNameToOID(StringTable.SignatureHashAlgorithm()));
            }
            return Convert.ToBase64String(signatureBytes);
        }

        /// <summary>
        /// Takes raw bytes rather than text, so the caller must UTF-8 encode the same string that
        /// Sign received. It must use the same hash name as Sign, or verification returns false.
        /// </summary>
        public static bool VerifySignature(string publicKey, string signature, byte[] data)
        {
            using (var provider = new System.Security.Cryptography.RSACryptoServiceProvider())
            {
                provider.FromXmlString(publicKey);
                return provider.VerifyData(data, System.Security.Cryptography.CryptoConfig.MapNameToOID(StringTable.SignatureHashAlgorithm()), Convert.FromBase64String(signature));
            }
        }

        #endregion Static methods
    }

    /// <summary>
    /// Each method returns the digest as two-digit hex per byte, uppercased. The self methods hash
    /// the running process's main executable file on disk.
    /// </summary>
    public static class HashTools
    {
        public static string HashSelfSHA256()
        {
            var sbHash = new StringBuilder();
            using (var cryptoProvider = new System.Security.Cryptography.SHA256CryptoServiceProvider())
            {
                using (var fStream = new FileStream(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName, FileMode.Open, FileAccess.Read))
                {
                    cryptoProvider.ComputeHash(fStream);
                }

                for (var i = 0; i < cryptoProvider.Hash.Length; i++)
                {
                    // The hash is read from the provider's Hash property after ComputeHash, and
                    // the per-byte hex format comes from StringTable.
                    sbHash.Append(cryptoProvider.Hash[i].ToString(StringTable.HexByteFormat()));
                }
            }
            return sbHash.ToString().ToUpperInvariant();
        }

        /// <summary>
        /// Extension method on string; hashes the UTF-8 bytes, so the same text gives the same
        /// digest on any machine.
        /// </summary>
        public static string CalculateSHA256Hash(this string s)
        {
            StringBuilder sbHash = new StringBuilder();
            using (var cryptoProvider = new System.Security.Cryptography.SHA256CryptoServiceProvider())
            {
                cryptoProvider.ComputeHash(Encoding.UTF8.GetBytes(s));
                for (var i = 0; i < cryptoProvider.Hash.Length; i++)
                {
                    sbHash.Append(cryptoProvider.Hash[i].ToString(StringTable.HexByteFormat()));
                }
            }
            return sbHash.ToString().ToUpperInvariant();
        }

        /// <summary>
        /// Throws if the file cannot be opened; it has no catch, unlike GetComputerID.
        /// </summary>
        public static string CalculateFileSHA256HAsh(string filepath)
        {
            var sbHash = new StringBuilder();
            using (var cryptoProvider = new System.Security.Cryptography.SHA256CryptoServiceProvider())
            {
                using (var fStream = new FileStream(filepath, FileMode.Open, FileAccess.Read))
                {
                    cryptoProvider.ComputeHash(fStream);
                }

                for (var i = 0; i < cryptoProvider.Hash.Length; i++)
                {
                    sbHash.Append(cryptoProvider.Hash[i].ToString(StringTable.HexByteFormat()));
                }
            }
            return sbHash.ToString().ToUpperInvariant();
        }

        public static string HashSelfMD5()
        {
            var sbHash = new StringBuilder();
            using (var cryptoProvider = new System.Security.Cryptography.MD5CryptoServiceProvider())
            {
                using (var fStream = new FileStream(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName, FileMode.Open, FileAccess.Read))
                {
                    cryptoProvider.ComputeHash(fStream);
                }

                for (var i = 0; i < cryptoProvider.Hash.Length; i++)
                {
                    sbHash.Append(cryptoProvider.Hash[i].ToString(StringTable.HexByteFormat()));
                }
            }
            return sbHash.ToString().ToUpperInvariant();
        }

        public static string HashSelfSHA512()
        {
            StringBuilder sbHash = new StringBuilder();
            using (System.Security.Cryptography.SHA512CryptoServiceProvider cryptoProvider = new System.Security.Cryptography.SHA512CryptoServiceProvider())
            {
                using (FileStream fStream = new FileStream(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName, FileMode.Open, FileAccess.Read))
                {
                    cryptoProvider.ComputeHash(fStream);
                }

                for (int i = 0; i < cryptoProvider.Hash.Length; i++)
                {
                    sbHash.Append(cryptoProvider.Hash[i].ToString(StringTable.HexByteFormat()));
                }
            }
            return sbHash.ToString().ToUpperInvariant();
        }
    }

}
