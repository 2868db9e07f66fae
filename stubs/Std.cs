// Stand-in for MSVC's std::string (not on this machine): the members Module1 calls on std.OwnedValue.
// The first 8 bytes of an OwnedValue (M_start) point to a NUL-terminated buffer from @new; its size is that text's length.
using System;
using std;

internal partial class Module1
{
	// std::string::npos
	internal const ulong StringNpos = ulong.MaxValue;

	// Constructs the string s from a C string.
	internal unsafe static OwnedValue* ConstructString(OwnedValue* s, sbyte* text)
	{
		*(sbyte**)s = null;
		ulong length = 0uL;
		while (text[length] != 0)
		{
			length++;
		}
		return Replace(s, 0uL, 0uL, text, length);
	}

	// Puts insert in the place of count characters at pos.
	private unsafe static OwnedValue* Replace(OwnedValue* s, ulong pos, ulong count, sbyte* insert, ulong insertLength)
	{
		sbyte* old = GetStringCStr(s);
		ulong size = GetStringSize(s);
		if (pos > size)
		{
			// std::string throws std::out_of_range here; this stub throws
			// ArgumentOutOfRangeException instead.
			throw new ArgumentOutOfRangeException("pos");
		}
		count = Math.Min(count, size - pos);
		ulong rest = size - pos - count;
		sbyte* buffer = (sbyte*)@new(pos + insertLength + rest + 1uL);
		Buffer.MemoryCopy(old, buffer, pos, pos);
		Buffer.MemoryCopy(insert, buffer + pos, insertLength, insertLength);
		Buffer.MemoryCopy(old + pos + count, buffer + pos + insertLength, rest, rest);
		buffer[pos + insertLength + rest] = 0;
		*(sbyte**)s = buffer;
		delete(old);
		return s;
	}

	// c_str
	internal unsafe static sbyte* GetStringCStr(OwnedValue* s)
	{
		return *(sbyte**)s;
	}

	// size
	internal unsafe static ulong GetStringSize(OwnedValue* s)
	{
		sbyte* text = GetStringCStr(s);
		ulong length = 0uL;
		while (text != null && text[length] != 0)
		{
			length++;
		}
		return length;
	}

	// at
	internal unsafe static sbyte* GetStringCharAt(OwnedValue* s, ulong index)
	{
		// Unlike std::string::at, which throws for an index at or past size, this stub does no
		// bounds check.
		return GetStringCStr(s) + index;
	}

	// push_back
	internal unsafe static void AppendStringChar(OwnedValue* s, sbyte c)
	{
		Replace(s, GetStringSize(s), 0uL, &c, 1uL);
	}

	// append
	internal unsafe static OwnedValue* AppendString(OwnedValue* s, OwnedValue* other)
	{
		return Replace(s, GetStringSize(s), 0uL, GetStringCStr(other), GetStringSize(other));
	}

	// erase
	internal unsafe static OwnedValue* EraseString(OwnedValue* s, ulong pos, ulong count)
	{
		return Replace(s, pos, count, null, 0uL);
	}

	// rfind: the last c at or before pos, or npos
	internal unsafe static ulong FindLastStringChar(OwnedValue* s, sbyte c, ulong pos)
	{
		sbyte* text = GetStringCStr(s);
		ulong end = GetStringSize(s);
		if (pos < end)
		{
			end = pos + 1uL;
		}
		for (ulong index = end; index > 0uL; index--)
		{
			if (text[index - 1uL] == c)
			{
				return index - 1uL;
			}
		}
		return StringNpos;
	}

	// assign
	internal unsafe static OwnedValue* AssignString(OwnedValue* s, OwnedValue* other)
	{
		return Replace(s, 0uL, GetStringSize(s), GetStringCStr(other), GetStringSize(other));
	}

	// copy constructor
	internal unsafe static void ConstructString(OwnedValue* s, OwnedValue* other)
	{
		*(sbyte**)s = null;
		Replace(s, 0uL, 0uL, GetStringCStr(other), GetStringSize(other));
	}

	// destructor
	internal unsafe static void DestroyString(OwnedValue* s)
	{
		delete(GetStringCStr(s));
		*(sbyte**)s = null;
	}
}
