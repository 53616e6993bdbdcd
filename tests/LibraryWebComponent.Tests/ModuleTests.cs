/*
 * Boots the example host in memory through WebApplicationFactory and requests /modules/{name},
 * which renders the named view component with the JSON passed as moduleViewModel. The theory
 * checks that each module's view wraps its output in its own CSS class and shows the Title from
 * the JSON.
 */
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace LibraryWebComponent.Tests;

public class ModuleTests(WebApplicationFactory<Program> factory) : IClassFixture<WebApplicationFactory<Program>>
{
    /// <summary>
    /// The JSON is escaped so its quotes, braces and colons reach the controller as one query
    /// value.
    /// </summary>
    Task<HttpResponseMessage> Render(string module, string moduleViewModel) =>
        factory.CreateClient().GetAsync($"/modules/{module}?moduleViewModel={Uri.EscapeDataString(moduleViewModel)}");

    [Theory]
    [InlineData("LibraryBookshelf", "library-bookshelf")]
    [InlineData("LibraryBorrowList", "library-borrow-list")]
    [InlineData("LibraryCart", "library-cart")]
    [InlineData("LibraryCreateOnlineCart", "library-create-online-cart")]
    [InlineData("LibraryMyFeedback", "library-my-feedback")]
    [InlineData("LibraryNotificationList", "library-notification-list")]
    [InlineData("LibraryReadingSession", "library-reading-session")]
    [InlineData("LibrarySuggestionEdit", "library-suggestion-edit")]
    [InlineData("LibrarySuggestionList", "library-suggestion-list")]
    public async Task Module_renders_its_view_with_the_title(string module, string cssClass)
    {
        var response = await Render(module, """{"Title":"Opening hours"}""");

        response.EnsureSuccessStatusCode();
        var html = await response.Content.ReadAsStringAsync();
        Assert.Contains($"<div class=\"{cssClass}\">", html);
        Assert.Contains("<h2>Opening hours</h2>", html);
    }

    [Fact]
    public async Task Module_theme_wins_over_the_portal_theme()
    {
        // A 500 whose body names the view under Other shows that the module's Theme replaced the
        // portal's before the view lookup.
        var response = await Render("LibraryCart", """{"Theme":"Other"}""");

        Assert.Equal(500, (int)response.StatusCode);
        Assert.Contains("/Views/Other/LibraryCart/LibraryCart.cshtml", await response.Content.ReadAsStringAsync());
    }
}
