/*
 * Builds random passwords from three character lists, taking every random number from a Random
 * subclass backed by RNGCryptoServiceProvider. The settings are fields changed through the
 * setters, and the constructor starts them at Letters, random case on, length 6, and caps of one
 * digit and one symbol. Generate picks one of three builders from the complexity. Each builder
 * loops once per position. Where more than one kind is allowed it first picks the character kind,
 * then draws an index into that kind's list, then picks the case.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace PasswordGeneration
{
	internal class PasswordGenerator2
	{
		public enum PasswordComplexity
		{
			Letters = 0,
			LettersAndDigits = 1,
			LettersDigitsSymbols = 2
		}

		/// <summary>
		/// Only Next(int, int) is overridden, so other Random members keep the base pseudo-random
		/// behaviour; the builders call only this overload.
		/// </summary>
		private sealed class SecureRandom : Random
		{
			private readonly RNGCryptoServiceProvider provider = new RNGCryptoServiceProvider();

			/// <summary>
			/// Returns minValue for an empty or inverted range. Otherwise it reads four random
			/// bytes as a uint and reduces it modulo the range width, so the result lies in
			/// [minValue, maxValue). For example, Next(0, 26) with a value of 1000 gives 1000 % 26
			/// = 12.
			/// </summary>
			public override int Next(int minValue, int maxValue)
			{
				if (maxValue <= minValue)
				{
					return minValue;
				}
				byte[] buffer = new byte[4];
				provider.GetBytes(buffer);
				uint value = BitConverter.ToUInt32(buffer, 0);
				return minValue + (int)(value % (uint)(maxValue - minValue));
			}
		}

		private PasswordComplexity complexity;

		private bool randomCase;

		private int length;

		/// <summary>
		/// Upper bound on digits in one password, compared with == against a running count. A cap
		/// of 0 yields no digits, and a negative cap is never reached, so digits are then uncapped.
		/// There is no minimum, so a password may contain no digits at all.
		/// </summary>
		private int maxDigits;

		/// <summary>
		/// Same cap rule as maxDigits, applied to symbols and used only by the symbols builder.
		/// </summary>
		private int maxSymbols;

		private List<string> aryLetterData_Symbols = new List<string>
		{
			StringHelpers.DecodeBase64Unicode("IQA="),
			StringHelpers.DecodeBase64Unicode("QAA="),
			StringHelpers.DecodeBase64Unicode("IwA="),
			StringHelpers.DecodeBase64Unicode("JAA="),
			StringHelpers.DecodeBase64Unicode("JQA="),
			StringHelpers.DecodeBase64Unicode("XgA="),
			StringHelpers.DecodeBase64Unicode("JgA="),
			StringHelpers.DecodeBase64Unicode("KgA="),
			StringHelpers.DecodeBase64Unicode("fgA="),
			StringHelpers.DecodeBase64Unicode("PwA="),
			StringHelpers.DecodeBase64Unicode("PAA="),
			StringHelpers.DecodeBase64Unicode("PgA="),
			StringHelpers.DecodeBase64Unicode("LwA="),
			StringHelpers.DecodeBase64Unicode("KwA="),
			StringHelpers.DecodeBase64Unicode("LQA=")
		};

		private List<string> aryLetterData_Numeric = new List<string>
		{
			StringHelpers.DecodeBase64Unicode("MAA="),
			StringHelpers.DecodeBase64Unicode("MQA="),
			StringHelpers.DecodeBase64Unicode("MgA="),
			StringHelpers.DecodeBase64Unicode("MwA="),
			StringHelpers.DecodeBase64Unicode("NAA="),
			StringHelpers.DecodeBase64Unicode("NQA="),
			StringHelpers.DecodeBase64Unicode("NgA="),
			StringHelpers.DecodeBase64Unicode("NwA="),
			StringHelpers.DecodeBase64Unicode("OAA="),
			StringHelpers.DecodeBase64Unicode("OQA=")
		};

		/// <summary>
		/// Each builder uses a list's Count as the exclusive upper bound of its index draw, so
		/// entries can be added or removed here without other edits.
		/// </summary>
		private List<string> aryLetterData_Alphabet = new List<string>
		{
			StringHelpers.DecodeBase64Unicode("YQA="),
			StringHelpers.DecodeBase64Unicode("YgA="),
			StringHelpers.DecodeBase64Unicode("YwA="),
			StringHelpers.DecodeBase64Unicode("ZAA="),
			StringHelpers.DecodeBase64Unicode("ZQA="),
			StringHelpers.DecodeBase64Unicode("ZgA="),
			StringHelpers.DecodeBase64Unicode("ZwA="),
			StringHelpers.DecodeBase64Unicode("aAA="),
			StringHelpers.DecodeBase64Unicode("aQA="),
			StringHelpers.DecodeBase64Unicode("agA="),
			StringHelpers.DecodeBase64Unicode("awA="),
			StringHelpers.DecodeBase64Unicode("bAA="),
			StringHelpers.DecodeBase64Unicode("bQA="),
			StringHelpers.DecodeBase64Unicode("bgA="),
			StringHelpers.DecodeBase64Unicode("bwA="),
			StringHelpers.DecodeBase64Unicode("cAA="),
			StringHelpers.DecodeBase64Unicode("cgA="),
			StringHelpers.DecodeBase64Unicode("cwA="),
			StringHelpers.DecodeBase64Unicode("cQA="),
			StringHelpers.DecodeBase64Unicode("dAA="),
			StringHelpers.DecodeBase64Unicode("dgA="),
			StringHelpers.DecodeBase64Unicode("dQA="),
			StringHelpers.DecodeBase64Unicode("dwA="),
			StringHelpers.DecodeBase64Unicode("eAA="),
			StringHelpers.DecodeBase64Unicode("eQA="),
			StringHelpers.DecodeBase64Unicode("egA=")
		};

		public PasswordGenerator2()
		{
			SetComplexity(PasswordComplexity.Letters);
			SetRandomCase(true);
			SetLength(6);
			SetMaxDigits(1);
			SetMaxSymbols(1);
		}

		public PasswordComplexity GetComplexity()
		{
			return complexity;
		}

		public void SetComplexity(PasswordComplexity value)
		{
			complexity = value;
		}

		public bool GetRandomCase()
		{
			return randomCase;
		}

		public void SetRandomCase(bool value)
		{
			randomCase = value;
		}

		public int GetLength()
		{
			return length;
		}

		public void SetLength(int value)
		{
			length = value;
		}

		public int GetMaxDigits()
		{
			return maxDigits;
		}

		public void SetMaxDigits(int value)
		{
			maxDigits = value;
		}

		public int GetMaxSymbols()
		{
			return maxSymbols;
		}

		public void SetMaxSymbols(int value)
		{
			maxSymbols = value;
		}

		/// <summary>
		/// A length of 0 or below gives an empty string. caseRandom.Next(0, 9) yields 0 to 8, so
		/// with random case on, draws 0 to 4 (five of nine) upper-case the character and draws 5 to
		/// 8 lower-case it. With random case off, every character is lower-cased, though the case
		/// draw is still made.
		/// </summary>
		private string GenerateLetters()
		{
			Random charRandom = new SecureRandom();
			Random caseRandom = new SecureRandom();
			string pass = string.Empty;
			int caseDraw = 0;
			int charIndex = 0;
			for (int i = 0; i < GetLength(); i++)
			{
				caseDraw = caseRandom.Next(0, 9);
				charIndex = charRandom.Next(0, aryLetterData_Alphabet.Count);
				if (GetRandomCase())
				{
					if (caseDraw >= 0 && caseDraw < 5)
					{
						pass += aryLetterData_Alphabet[charIndex].ToUpper();
					}
					else if (caseDraw >= 5 && caseDraw < 10)
					{
						pass += aryLetterData_Alphabet[charIndex].ToLower();
					}
				}
				else
				{
					pass += aryLetterData_Alphabet[charIndex].ToLower();
				}
			}
			return pass;
		}

		private string GenerateLettersAndDigits()
		{
			Random charRandom = new SecureRandom();
			Random caseRandom = new SecureRandom();
			Random kindRandom = new SecureRandom();
			string pass = string.Empty;
			int caseDraw = 0;
			int charIndex = 0;
			int kindDraw = 0;
			int digitCount = 0;
			for (int i = 0; i < GetLength(); i++)
			{
				// kindDraw is 0 to 17: 0 to 11 (twelve of eighteen) choose a letter and 12 to 17
				// choose a digit. Once digitCount equals the cap, every later position is a
				// letter. With length 6 and a cap of 1, all positions after the first digit are
				// letters.
				kindDraw = kindRandom.Next(0, 18);
				caseDraw = caseRandom.Next(0, 9);
				if (kindDraw < 12 || digitCount == GetMaxDigits())
				{
					charIndex = charRandom.Next(0, aryLetterData_Alphabet.Count);
					if (GetRandomCase())
					{
						if (caseDraw >= 0 && caseDraw < 5)
						{
							pass += aryLetterData_Alphabet[charIndex].ToUpper();
						}
						else if (caseDraw >= 5 && caseDraw < 10)
						{
							pass += aryLetterData_Alphabet[charIndex].ToLower();
						}
					}
					else
					{
						pass += aryLetterData_Alphabet[charIndex].ToLower();
					}
				}
				else
				{
					charIndex = charRandom.Next(0, aryLetterData_Numeric.Count);
					digitCount++;
					if (GetRandomCase())
					{
						if (caseDraw >= 0 && caseDraw < 5)
						{
							pass += aryLetterData_Numeric[charIndex].ToUpper();
						}
						else if (caseDraw >= 5 && caseDraw < 10)
						{
							pass += aryLetterData_Numeric[charIndex].ToLower();
						}
					}
					else
					{
						pass += aryLetterData_Numeric[charIndex].ToLower();
					}
				}
			}
			return pass;
		}

		private string GenerateLettersDigitsSymbols()
		{
			Random charRandom = new SecureRandom();
			Random caseRandom = new SecureRandom();
			Random kindRandom = new SecureRandom();
			string pass = string.Empty;
			int caseDraw = 0;
			int charIndex = 0;
			int kindDraw = 0;
			int digitCount = 0;
			int symbolCount = 0;
			for (int i = 0; i < GetLength(); i++)
			{
				// kindDraw is 0 to 34: 0 to 14 give a letter, 15 to 25 a digit and 26 to 34 a
				// symbol. A capped symbol falls back to a digit, and a capped digit, including one
				// reached through that fallback, falls back to a letter. For instance, draw 30
				// with symbols capped and digits not gives a digit, and with both capped it gives
				// a letter.
				kindDraw = kindRandom.Next(0, 35);
				caseDraw = caseRandom.Next(0, 9);
				if (kindDraw < 15 || (digitCount == GetMaxDigits() && (kindDraw < 26 || symbolCount == GetMaxSymbols())))
				{
					charIndex = charRandom.Next(0, aryLetterData_Alphabet.Count);
					if (GetRandomCase())
					{
						if (caseDraw >= 0 && caseDraw < 5)
						{
							pass += aryLetterData_Alphabet[charIndex].ToUpper();
						}
						else if (caseDraw >= 5 && caseDraw < 10)
						{
							pass += aryLetterData_Alphabet[charIndex].ToLower();
						}
					}
					else
					{
						pass += aryLetterData_Alphabet[charIndex].ToLower();
					}
				}
				else if (kindDraw < 26 || symbolCount == GetMaxSymbols())
				{
					charIndex = charRandom.Next(0, aryLetterData_Numeric.Count);
					digitCount++;
					if (GetRandomCase())
					{
						if (caseDraw >= 0 && caseDraw < 5)
						{
							pass += aryLetterData_Numeric[charIndex].ToUpper();
						}
						else if (caseDraw >= 5 && caseDraw < 10)
						{
							pass += aryLetterData_Numeric[charIndex].ToLower();
						}
					}
					else
					{
						pass += aryLetterData_Numeric[charIndex].ToLower();
					}
				}
				else
				{
					charIndex = charRandom.Next(0, aryLetterData_Symbols.Count);
					symbolCount++;
					if (GetRandomCase())
					{
						if (caseDraw >= 0 && caseDraw < 5)
						{
							pass += aryLetterData_Symbols[charIndex].ToUpper();
						}
						else if (caseDraw >= 5 && caseDraw < 10)
						{
							pass += aryLetterData_Symbols[charIndex].ToLower();
						}
					}
					else
					{
						pass += aryLetterData_Symbols[charIndex].ToLower();
					}
				}
			}
			return pass;
		}

		/// <summary>
		/// Any complexity other than Letters and LettersAndDigits, including values outside the
		/// enum, goes to the symbols builder.
		/// </summary>
		public string Generate()
		{
			switch (GetComplexity())
			{
			case PasswordComplexity.Letters:
				return GenerateLetters();
			case PasswordComplexity.LettersAndDigits:
				return GenerateLettersAndDigits();
			default:
				return GenerateLettersDigitsSymbols();
			}
		}
	}
}
