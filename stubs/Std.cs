// Stand-in for MSVC's std::string (not on this machine): the members Module1 calls on std.OwnedValue.
// The first 8 bytes of an OwnedValue (M_start) point to a NUL-terminated buffer from @new; its size is that text's length.
using System;
using std;

internal partial class Module1
{
	// std::string::npos
	internal unsafe static ulong* cpp = NewNpos();

	private unsafe static ulong* NewNpos()
	{
		ulong* npos = (ulong*)@new(8uL);
		*npos = ulong.MaxValue;
		return npos;
	}

	// Constructs the string s from a C string.
	internal unsafe static OwnedValue* ConstructFromCString(OwnedValue* s, sbyte* text)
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
		sbyte* old = ebt(s);
		ulong size = eci(s);
		if (pos > size)
		{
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
	internal unsafe static sbyte* ebt(OwnedValue* s)
	{
		return *(sbyte**)s;
	}

	// size
	internal unsafe static ulong eci(OwnedValue* s)
	{
		sbyte* text = ebt(s);
		ulong length = 0uL;
		while (text != null && text[length] != 0)
		{
			length++;
		}
		return length;
	}

	// at
	internal unsafe static sbyte* eck(OwnedValue* s, ulong index)
	{
		return ebt(s) + index;
	}

	// push_back
	internal unsafe static void ecl(OwnedValue* s, sbyte c)
	{
		Replace(s, eci(s), 0uL, &c, 1uL);
	}

	// append
	internal unsafe static OwnedValue* ecd(OwnedValue* s, OwnedValue* other)
	{
		return Replace(s, eci(s), 0uL, ebt(other), eci(other));
	}

	// erase
	internal unsafe static OwnedValue* ebz(OwnedValue* s, ulong pos, ulong count)
	{
		return Replace(s, pos, count, null, 0uL);
	}

	// rfind: the last c at or before pos, or npos
	internal unsafe static ulong ecn(OwnedValue* s, sbyte c, ulong pos)
	{
		sbyte* text = ebt(s);
		ulong end = eci(s);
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
		return *cpp;
	}

	// assign
	internal unsafe static OwnedValue* eby(OwnedValue* s, OwnedValue* other)
	{
		return Replace(s, 0uL, eci(s), ebt(other), eci(other));
	}

	// copy constructor
	internal unsafe static void ebr(OwnedValue* s, OwnedValue* other)
	{
		*(sbyte**)s = null;
		Replace(s, 0uL, 0uL, ebt(other), eci(other));
	}

	// destructor
	internal unsafe static void ebs(OwnedValue* s)
	{
		delete(ebt(s));
		*(sbyte**)s = null;
	}
}
