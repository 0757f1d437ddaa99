/*
 * Builds random passwords from three fixed lists of strings, each entry decoded from Base64 by
 * Helpers.DecodeBase64Text when an instance is constructed. Callers set the public properties and
 * then call Get, which dispatches on PasswordType to one of three generators. Each generator loops
 * PasswordLength times. On each pass it draws a kind, a case and an index from fresh CryptoRandom
 * instances and appends the chosen entry to a string. Kind draws favour letters, and per-call
 * counters stop numbers and symbols entries once they reach MaxNumberCount or MaxSimbolCount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Password_Generator_DLL
{
    public class PasswordGenerateClass
    {
        /// <summary>
        /// Fifteen entries, indexed by charRandom.Next(0, symbols.Count) in SimbolsGenerate only.
        /// </summary>
        private List<string> symbols = new List<string>()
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
        /// <summary>
        /// Ten entries, used by NumbersGenerate and SimbolsGenerate.
        /// </summary>
        private List<string> numbers = new List<string>()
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
        /// <summary>
        /// Twenty-six entries, used by all three generators.
        /// </summary>
        private List<string> letters = new List<string>()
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
        /// Defaults give a six-entry letters-only password with mixed case; the caps of 1 only
        /// matter for the other two types.
        /// </summary>
        public PasswordGenerateClass()
        {
            PasswordType = GenerateType.OnlyWord;
            CheckedState = true;
            PasswordLength = 6;
            MaxNumberCount = 1;
            MaxSimbolCount = 1;
        }
        /// <summary>
        /// Get treats OnlyWord and WithNumbers by name and sends every other value, including an
        /// integer cast outside these three, to SimbolsGenerate.
        /// </summary>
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
        /// <summary>
        /// When true, each entry goes through ToUpper or ToLower by a random draw; when false, it
        /// always goes through ToLower.
        /// </summary>
        public bool CheckedState
        {
            get;
            set;
        }
        /// <summary>
        /// Number of loop passes, and so of entries appended; zero or negative gives an empty
        /// string.
        /// </summary>
        public int PasswordLength
        {
            get;
            set;
        }
        /// <summary>
        /// Compared with ==, so 0 blocks numbers entries entirely and a negative value never caps
        /// them.
        /// </summary>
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
        /// Replaces the two-argument Random.Next with draws from a cryptographic generator; it is
        /// the only Random member the generators call.
        /// </summary>
        private sealed class CryptoRandom : Random
        {
            /// <summary>
            /// Static, so every CryptoRandom instance created by the generators draws from this one
            /// generator.
            /// </summary>
            private static readonly RandomNumberGenerator Generator = new RNGCryptoServiceProvider();

            public override int Next(int minValue, int maxValue)
            {
                if (minValue > maxValue)
                    throw new ArgumentOutOfRangeException("minValue");
                if (minValue == maxValue)
                    return minValue;

                // Computed in long so a span wider than int.MaxValue, such as Next(int.MinValue,
                // int.MaxValue), does not overflow.
                ulong range = (ulong)((long)maxValue - minValue);
                // 2^32, the number of distinct values four random bytes can hold.
                ulong bucket = (ulong)uint.MaxValue + 1;
                // Largest multiple of range not above 2^32; for range 26, 2^32 % 26 is 22, so
                // limit is 4294967274.
                ulong limit = bucket - bucket % range;
                byte[] buffer = new byte[4];
                ulong value;
                // Rejection loop: values at or above limit are redrawn so value % range is evenly
                // spread and no remainder is favoured.
                do
                {
                    Generator.GetBytes(buffer);
                    value = BitConverter.ToUInt32(buffer, 0);
                } while (value >= limit);

                // value % range lies in 0..range-1, so the result stays in minValue..maxValue-1
                // and fits an int.
                return (int)(minValue + (long)(value % range));
            }
        }
        /// <summary>
        /// Returns PasswordLength entries of letters. A length of zero or less gives an empty string.
        /// </summary>
        private string OnlyWordsGenerate()
        {
            // Separate instances for index and case, though both read the same static generator.
            Random charRandom = new CryptoRandom();
            Random caseRandom = new CryptoRandom();
            string pass = string.Empty;
            int charIndex = 0;
            int caseDraw = 0;
            for(int i = 0; i < PasswordLength; i++)
            {
                // Upper bound is exclusive, so caseDraw is 0..8: values 0..4 (5 of 9) give upper
                // case and 5..8 (4 of 9) give lower case.
                caseDraw = caseRandom.Next(0, 9);
                // letters.Count is 26, so charIndex is 0..25.
                charIndex = charRandom.Next(0, letters.Count);

                if (CheckedState)
                {
                    if (caseDraw >= 0 && caseDraw < 5)
                    {
                        pass += letters[charIndex].ToUpper();
                    }
                    else if(caseDraw >=5 && caseDraw < 10)
                    {
                        pass += letters[charIndex].ToLower();
                    }
                }
                else
                {
                    pass += letters[charIndex].ToLower();
                }
            }

            // Built with string +=, so each pass allocates a new string.
            return pass;
        }
        /// <summary>
        /// Mixes letters and numbers entries. NumbersHave counts digits placed so far and stops them once
        /// it equals MaxNumberCount.
        /// </summary>
        private string NumbersGenerate()
        {
            Random charRandom = new CryptoRandom();
            Random caseRandom = new CryptoRandom();
            Random kindRandom = new CryptoRandom();
            string pass = string.Empty;
            int caseDraw = 0;
            int charIndex = 0;
            int kindDraw = 0;
            // Reset on every call, so the cap applies per password, not across calls.
            int NumbersHave = 0;
            for (int i = 0; i < PasswordLength; i++)
            {
                // 0..17: below 12 (12 of 18) picks a letter and 12..17 (6 of 18) a numbers entry
                // while the cap allows.
                kindDraw = kindRandom.Next(0, 18);
                caseDraw = caseRandom.Next(0, 9);

                // With MaxNumberCount 1 and length 6, once one numbers entry is placed every later
                // pass falls to this letter branch whatever kindDraw is.
                if (kindDraw < 12 || NumbersHave == MaxNumberCount)
                {
                    charIndex = charRandom.Next(0, letters.Count);
      
                    if (CheckedState)
                    {
                        if (caseDraw >= 0 && caseDraw < 5)
                        {
                            pass += letters[charIndex].ToUpper();
                        }
                        else if (caseDraw >= 5 && caseDraw < 10)
                        {
                            pass += letters[charIndex].ToLower();
                        }
                    }
                    else 
                    {
                        pass += letters[charIndex].ToLower();
                    }

                }
                else
                {
                    // Numbers entries still take a case draw and go through ToUpper or ToLower,
                    // just like letters.
                    charIndex = charRandom.Next(0, numbers.Count);
                    // Incremented before appending; the == check in the outer condition reads it
                    // on the next pass.
                    NumbersHave++;
                    if (CheckedState)
                    {
                        if (caseDraw >= 0 && caseDraw < 5)
                        {
                            pass += numbers[charIndex].ToUpper();
                        }
                        else if (caseDraw >= 5 && caseDraw < 10)
                        {
                            pass += numbers[charIndex].ToLower();
                        }
                    }
                    else
                    {
                        pass += numbers[charIndex].ToLower();
                    }
                   

                }

            }

            return pass;
        }
        /// <summary>
        /// Three-way split over letters, numbers and symbols entries with separate caps MaxNumberCount
        /// and MaxSimbolCount.
        /// </summary>
        private string SimbolsGenerate()
        {
            Random charRandom = new CryptoRandom();
            Random caseRandom = new CryptoRandom();
            Random kindRandom = new CryptoRandom();
            string pass = string.Empty;
            int caseDraw = 0;
            int charIndex = 0;
            int kindDraw = 0;
            int NumbersHave = 0;
            // Counts symbols entries for the MaxSimbolCount cap, separately from NumbersHave.
            int SimbolsHave = 0;
            for (int i = 0; i < PasswordLength; i++)
            {
                // 0..34: below 15 (15 of 35) is a letter, 15..25 (11 of 35) a digit, 26..34 (9 of
                // 35) a symbol.
                kindDraw = kindRandom.Next(0, 35);
                // Same 0..8 case split as the other generators, applied to all three kinds.
                caseDraw = caseRandom.Next(0, 9);

                // Once the digit cap is reached a digit draw becomes a letter; a symbol draw does too
                // only when the symbol cap is reached as well.
                if (kindDraw < 15 || (NumbersHave == MaxNumberCount && (kindDraw < 26 || SimbolsHave == MaxSimbolCount)))
                {
                    // Taken for letter draws and for capped draws that have no other kind left to
                    // turn into.
                    charIndex = charRandom.Next(0, letters.Count);

                    if (CheckedState)
                    {
                        if (caseDraw >= 0 && caseDraw < 5)
                        {
                            pass += letters[charIndex].ToUpper();
                        }
                        else if (caseDraw >= 5 && caseDraw < 10)
                        {
                            pass += letters[charIndex].ToLower();
                        }
                    }
                    else
                    {
                        pass += letters[charIndex].ToLower();
                    }

                }
                else if (kindDraw < 26 || SimbolsHave == MaxSimbolCount)
                {
                    charIndex = charRandom.Next(0, numbers.Count);
                    // Counts every entry from this branch, including redirected symbol draws,
                    // toward MaxNumberCount.
                    NumbersHave++;
                    if (CheckedState)
                    {
                        if (caseDraw >= 0 && caseDraw < 5)
                        {
                            pass += numbers[charIndex].ToUpper();
                        }
                        else if (caseDraw >= 5 && caseDraw < 10)
                        {
                            pass += numbers[charIndex].ToLower();
                        }
                    }
                    else
                    {
                        pass += numbers[charIndex].ToLower();
                    }


                }
                else 
                {
                    // The same == rule applies: MaxSimbolCount 0 blocks symbols and a negative
                    // value never caps them.
                    charIndex = charRandom.Next(0, symbols.Count);
                    // Checked by == against MaxSimbolCount in both earlier conditions on the next
                    // pass.
                    SimbolsHave++;
                    if (CheckedState)
                    {
                        if (caseDraw >= 0 && caseDraw < 5)
                        {
                            pass += symbols[charIndex].ToUpper();
                        }
                        else if (caseDraw >= 5 && caseDraw < 10)
                        {
                            pass += symbols[charIndex].ToLower();
                        }
                    }
                    else
                    {
                        pass += symbols[charIndex].ToLower();
                    }
                }
            }

            return pass;
        }
        /// <summary>
        /// Each call draws afresh from the current property values, so two calls with the same
        /// settings give independent passwords.
        /// </summary>
        public string Get()
        {
            switch (PasswordType)
            {
                case GenerateType.OnlyWord:
                    return OnlyWordsGenerate();
                case GenerateType.WithNumbers:
                    return NumbersGenerate();
                // Catches WithSimbols and any other enum value not listed above.
                default:
                    return SimbolsGenerate();
            }
        }
    }
}
