using SolneNia.Data.Util;
using Xunit;

namespace SolneNia.Tests;

// Expected values worked out by hand from the FNV-1 definition (multiply, then XOR each
// character of the lower-cased text), xor-folded for 24 and 56 bits.
public class HasherTests
{
	[Fact]
	public void HashesFollowFnv1()
	{
		Assert.Equal(0x050C5D7Eu, FNV.Hash32("a"));
		Assert.Equal(0xAF63BD4C8601B7BEul, FNV.Hash64("A"));
		Assert.Equal(0x17E8F6u, FNV.Hash24("Buff"));
		Assert.Equal(0x351C7EF77A28D1ul, FNV.Hash56("buff"));
	}

	[Fact]
	public void HighBitOptionSetsTheTopBit()
	{
		Assert.Equal(0xE017E896u, FNV.Hash32("Buff", true));
		Assert.Equal(0xA7351C7EF77A28F6ul, FNV.Hash64("Buff", true));
		Assert.Equal(0xAF63BD4C8601B7BEul, FNV.Hash64("a", true));
	}
}
