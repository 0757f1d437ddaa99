using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Password_Generator_DLL
{
    public class PasswordGenerateClass
    {
        private List<string> gl = new List<string>()
        {
            Helpers.DecodeBase64Text("IQA="),
            Helpers.DecodeBase64Text("QAA="),
            Helpers.DecodeBase64Text("IwA="),
            Helpers.DecodeBase64Text("JAA="),
            Helpers.DecodeBase64Text("JQA="),
            Helpers.DecodeBase64Text("XgA="),
            Helpers.DecodeBase64Text("JgA="),
            Helpers.DecodeBase64Text("KgA="),
            Helpers.DecodeBase64Text("fgA="),
            Helpers.DecodeBase64Text("PwA="),
            Helpers.DecodeBase64Text("PAA="),
            Helpers.DecodeBase64Text("PgA="),
            Helpers.DecodeBase64Text("LwA="),
            Helpers.DecodeBase64Text("KwA="),
            Helpers.DecodeBase64Text("LQA="),
        };
        private List<string> nums = new List<string>()
        {
            Helpers.DecodeBase64Text("MAA="),
            Helpers.DecodeBase64Text("MQA="),
            Helpers.DecodeBase64Text("MgA="),
            Helpers.DecodeBase64Text("MwA="),
            Helpers.DecodeBase64Text("NAA="),
            Helpers.DecodeBase64Text("NQA="),
            Helpers.DecodeBase64Text("NgA="),
            Helpers.DecodeBase64Text("NwA="),
            Helpers.DecodeBase64Text("OAA="),
            Helpers.DecodeBase64Text("OQA=")};
        private List<string> abs = new List<string>()
            {
                Helpers.DecodeBase64Text("YQA="),
                Helpers.DecodeBase64Text("YgA="),
                Helpers.DecodeBase64Text("YwA="),
                Helpers.DecodeBase64Text("ZAA="),
                Helpers.DecodeBase64Text("ZQA="),
                Helpers.DecodeBase64Text("ZgA="),
                Helpers.DecodeBase64Text("ZwA="),
                Helpers.DecodeBase64Text("aAA="),
                Helpers.DecodeBase64Text("aQA="),
                Helpers.DecodeBase64Text("agA="),
                Helpers.DecodeBase64Text("awA="),
                Helpers.DecodeBase64Text("bAA="),
                Helpers.DecodeBase64Text("bQA="),
                Helpers.DecodeBase64Text("bgA="),
                Helpers.DecodeBase64Text("bwA="),
                Helpers.DecodeBase64Text("cAA="),
                Helpers.DecodeBase64Text("cgA="),
                Helpers.DecodeBase64Text("cwA="),
                Helpers.DecodeBase64Text("cQA="),
                Helpers.DecodeBase64Text("dAA="),
                Helpers.DecodeBase64Text("dgA="),
                Helpers.DecodeBase64Text("dQA="),
                Helpers.DecodeBase64Text("dwA="),
                Helpers.DecodeBase64Text("eAA="),
                Helpers.DecodeBase64Text("eQA="),
                Helpers.DecodeBase64Text("egA="),
            };
        /// <summary>
        /// Defaults: letters only, mixed case on, six characters, at most one digit and one symbol.
        /// </summary>
        public PasswordGenerateClass()
        {
            PasswordType = GenerateType.OnlyWord;
            CheckedState = true;
            PasswordLength = 6;
            MaxNumberCount = 1;
            MaxSimbolCount = 1;
        }
        public enum GenerateType
        {
            OnlyWord,
            WithNumbers,
            WithSimbols
        }
        public GenerateType PasswordType 
        { 
            get; 
            set; 
        }
        public bool CheckedState
        {
            get;
            set;
        }
        public int PasswordLength
        {
            get;
            set;
        }
        public int MaxNumberCount
        {
            get;
            set;
        }
        public int MaxSimbolCount
        {
            get;
            set;
        }
        /// <summary>
        /// Only Next(int, int) draws from the crypto generator; any other Random member keeps base
        /// behaviour.
        /// </summary>
        private sealed class CryptoRandom : Random
        {
            private static readonly RandomNumberGenerator Generator = new RNGCryptoServiceProvider();

            public override int Next(int minValue, int maxValue)
            {
                if (minValue > maxValue)
                    throw new ArgumentOutOfRangeException("minValue");
                if (minValue == maxValue)
                    return minValue;

                // Widened to long before subtracting, so a span such as int.MinValue to
                // int.MaxValue cannot overflow.
                ulong range = (ulong)((long)maxValue - minValue);
                ulong bucket = (ulong)uint.MaxValue + 1;
                // Rejection sampling: limit is the largest multiple of range that fits in 2^32, so
                // every residue is equally likely. For range 26, 2^32 % 26 = 22 and limit =
                // 4294967274; draws at or above it are retried.
                ulong limit = bucket - bucket % range;
                byte[] buffer = new byte[4];
                ulong value;
                do
                {
                    Generator.GetBytes(buffer);
                    value = BitConverter.ToUInt32(buffer, 0);
                } while (value >= limit);

                // Result lies in [minValue, maxValue), so maxValue is excluded, as in
                // System.Random.
                return (int)((long)minValue + (long)(value % range));
            }
        }
        /// <summary>
        /// Returns PasswordLength letters from abs. A length of zero or less gives an empty string.
        /// </summary>
        private string OnlyWordsGenerate()
        {
            Random decor = new CryptoRandom();
            Random decor2 = new CryptoRandom();
            string pass = string.Empty;
            int decrypter = 0;
            int decrypter2 = 0;
            for(int i = 0; i < PasswordLength; i++)
            {
                // Next(0, 9) yields 0..8. Values 0..4 (5 of 9) give upper case, so the later "<
                // 10" branch always catches the rest.
                decrypter2 = decor2.Next(0, 9);
                decrypter = decor.Next(0, abs.Count);

                // When CheckedState is false, every entry is lower-cased and the case draw is
                // unused.
                if (CheckedState)
                {
                    if (decrypter2 >= 0 && decrypter2 < 5)
                    {
                        pass += abs[decrypter].ToUpper();
                    }
                    else if(decrypter2 >=5 && decrypter2 < 10)
                    {
                        pass += abs[decrypter].ToLower();
                    }
                }
                else
                {
                    pass += abs[decrypter].ToLower();
                }
            }

            return pass;
        }
        /// <summary>
        /// Mixes abs and nums entries. NumbersHave counts digits placed so far and stops them once
        /// it equals MaxNumberCount.
        /// </summary>
        private string NumbersGenerate()
        {
            Random decor = new CryptoRandom();
            Random decor2 = new CryptoRandom();
            Random decorS = new CryptoRandom();
            string pass = string.Empty;
            int decrypter2 = 0;
            int decrypter = 0;
            int decS = 0;
            int NumbersHave = 0;
            for (int i = 0; i < PasswordLength; i++)
            {
                // 0..17: values below 12 (12 of 18) pick a letter and 12..17 pick a digit, until
                // the cap is hit.
                decS = decorS.Next(0, 18);
                decrypter2 = decor2.Next(0, 9);

                // The cap uses ==, so MaxNumberCount 0 blocks digits from the start, while a
                // negative value is never reached and leaves digits unlimited.
                if (decS < 12 || NumbersHave == MaxNumberCount)
                {
                    decrypter = decor.Next(0, abs.Count);
      
                    if (CheckedState)
                    {
                        if (decrypter2 >= 0 && decrypter2 < 5)
                        {
                            pass += abs[decrypter].ToUpper();
                        }
                        else if (decrypter2 >= 5 && decrypter2 < 10)
                        {
                            pass += abs[decrypter].ToLower();
                        }
                    }
                    else 
                    {
                        pass += abs[decrypter].ToLower();
                    }

                }
                else
                {
                    // The case draw still applies, so ToUpper and ToLower run on digit entries
                    // too.
                    decrypter = decor.Next(0, nums.Count);
                    NumbersHave++;
                    if (CheckedState)
                    {
                        if (decrypter2 >= 0 && decrypter2 < 5)
                        {
                            pass += nums[decrypter].ToUpper();
                        }
                        else if (decrypter2 >= 5 && decrypter2 < 10)
                        {
                            pass += nums[decrypter].ToLower();
                        }
                    }
                    else
                    {
                        pass += nums[decrypter].ToLower();
                    }
                   

                }

            }

            return pass;
        }
        /// <summary>
        /// Three-way split over letters, digits and gl entries with separate caps MaxNumberCount
        /// and MaxSimbolCount.
        /// </summary>
        private string SimbolsGenerate()
        {
            Random decor = new CryptoRandom();
            Random decor2 = new CryptoRandom();
            Random decorS = new CryptoRandom();
            string pass = string.Empty;
            int decrypter2 = 0;
            int decrypter = 0;
            int decS = 0;
            int NumbersHave = 0;
            int SimbolsHave = 0;
            for (int i = 0; i < PasswordLength; i++)
            {
                // 0..34: below 15 (15 of 35) is a letter, 15..25 (11 of 35) a digit, 26..34 (9 of
                // 35) a gl entry.
                decS = decorS.Next(0, 35);
                decrypter2 = decor2.Next(0, 9);

                // Once the digit cap is reached a digit draw becomes a letter; a gl draw does too
                // only when the symbol cap is reached as well.
                if (decS < 15 || (NumbersHave == MaxNumberCount && (decS < 26 || SimbolsHave == MaxSimbolCount)))
                {
                    decrypter = decor.Next(0, abs.Count);

                    if (CheckedState)
                    {
                        if (decrypter2 >= 0 && decrypter2 < 5)
                        {
                            pass += abs[decrypter].ToUpper();
                        }
                        else if (decrypter2 >= 5 && decrypter2 < 10)
                        {
                            pass += abs[decrypter].ToLower();
                        }
                    }
                    else
                    {
                        pass += abs[decrypter].ToLower();
                    }

                }
                else if (decS < 26 || SimbolsHave == MaxSimbolCount)
                {
                    decrypter = decor.Next(0, nums.Count);
                    NumbersHave++;
                    if (CheckedState)
                    {
                        if (decrypter2 >= 0 && decrypter2 < 5)
                        {
                            pass += nums[decrypter].ToUpper();
                        }
                        else if (decrypter2 >= 5 && decrypter2 < 10)
                        {
                            pass += nums[decrypter].ToLower();
                        }
                    }
                    else
                    {
                        pass += nums[decrypter].ToLower();
                    }


                }
                else 
                {
                    // The same == rule applies: MaxSimbolCount 0 blocks gl entries and a negative
                    // value never caps them.
                    decrypter = decor.Next(0, gl.Count);
                    SimbolsHave++;
                    if (CheckedState)
                    {
                        if (decrypter2 >= 0 && decrypter2 < 5)
                        {
                            pass += gl[decrypter].ToUpper();
                        }
                        else if (decrypter2 >= 5 && decrypter2 < 10)
                        {
                            pass += gl[decrypter].ToLower();
                        }
                    }
                    else
                    {
                        pass += gl[decrypter].ToLower();
                    }
                }
            }

            return pass;
        }
        /// <summary>
        /// Each call builds fresh CryptoRandom instances, so successive calls share no sequence
        /// state.
        /// </summary>
        public string Get()
        {
            switch (PasswordType)
            {
                case GenerateType.OnlyWord:
                    return OnlyWordsGenerate();
                case GenerateType.WithNumbers:
                    return NumbersGenerate();
                // Any GenerateType value other than the first two, including an undefined cast
                // value, takes the symbol path.
                default:
                    return SimbolsGenerate();
            }
        }
    }
}
