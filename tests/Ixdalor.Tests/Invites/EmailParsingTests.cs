using Ixdalor.Features.Invites;

namespace Ixdalor.Tests.Invites;

public class EmailParsingTests
{
    [Fact]
    public void Commit_chips_valid_addresses_once_and_leaves_the_invalid_text_in_the_field()
    {
        var result = EmailParsing.Commit(
            "Ann <ann@x.io>, mailto:bob@y.org; nope\tANN@x.io carol@z.com",
            existing: ["Carol@Z.com"]);

        Assert.Equal(["ann@x.io", "bob@y.org"], result.NewValid);
        Assert.Equal("nope", result.Remainder);
        Assert.Equal("nope ", result.RemainderForField);
    }

    [Fact]
    public void A_quoted_display_name_keeps_its_delimiters_and_a_bad_angle_address_stays_whole()
    {
        var result = EmailParsing.Commit("\"Doe, Jane\" <jane@d.com>, Bob <bob@nowhere>", []);

        Assert.Equal(["jane@d.com"], result.NewValid);
        Assert.Equal("Bob <bob@nowhere>", result.Remainder);
        Assert.Equal("", EmailParsing.Commit(" , ; ", []).RemainderForField);
    }
}
