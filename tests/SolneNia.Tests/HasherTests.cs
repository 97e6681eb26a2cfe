using SolneNia.ViewModels.Tools;
using Xunit;

namespace SolneNia.Tests;

// Expected values worked out by hand from the FNV-1 definition (multiply, then XOR each
// character of the lower-cased text), xor-folded for 24 and 56 bits.
public class HasherTests
{
	[Fact]
	public void HasherShowsFnv1HashesOfTheText()
	{
		var hasher = new HasherViewModel { Text = "Buff" };
		Assert.Equal("0017E8F6", hasher.FNV24);
		Assert.Equal("6017E896", hasher.FNV32);
		Assert.Equal("00351C7EF77A28D1", hasher.FNV56);
		Assert.Equal("27351C7EF77A28F6", hasher.FNV64);

		hasher.Text = "a";
		Assert.Equal("050C5D7E", hasher.FNV32);
		Assert.Equal("AF63BD4C8601B7BE", hasher.FNV64);
	}

	[Fact]
	public void HighBitOptionSetsTheTopBit()
	{
		var hasher = new HasherViewModel { Text = "Buff", HighBit = true };
		Assert.Equal("E017E896", hasher.FNV32);
		Assert.Equal("A7351C7EF77A28F6", hasher.FNV64);
		Assert.Equal("0097E8F6", hasher.FNV24);
		Assert.Equal("00B51C7EF77A28D1", hasher.FNV56);

		hasher.Dec = true;
		hasher.Hex = false;
		Assert.Equal(0xE017E896u.ToString(), hasher.FNV32);
	}
}
