/*
 * Tests the extension methods against the demo page, each expecting either the real element or an
 * EmptyWebElement with empty text that is not displayed. xUnit builds a new instance for every
 * test, so each test opens its own browser, and Dispose quits it afterwards.
 */
using System;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using Selenium.Extension.Example;
using Xunit;

namespace Selenium.Extension.Tests;

public class ExtensionTests : IDisposable
{
    private readonly ChromeDriver driver = DemoPage.Open();

    public void Dispose() => driver.Quit();

    /// <summary>
    /// Every miss must satisfy all three checks.
    /// </summary>
    private static void AssertEmpty(IWebElement element)
    {
        Assert.IsType<EmptyWebElement>(element);
        Assert.Equal("", element.Text);
        Assert.False(element.Displayed);
    }

    [Fact]
    public void FindElementWaitWaitsForLateElementElseReturnsEmptyAfterTimeout()
    {
        // This passes only if the default wait outlasts the 2000 ms delay before #late is
        // inserted.
        Assert.Equal("late", driver.FindElementWait(By.Id("late")).Text);
        // With the second argument set to 1 the call gives up quickly, and the test expects an
        // empty element, not an exception.
        AssertEmpty(driver.FindElementWait(By.Id("missing"), 1));
    }

    [Fact]
    public void WaitUntilExistsReturnsElementElseEmptyOnInvalidSelector()
    {
        Assert.Equal("child", driver.WaitUntilExists(By.Id("child")).Text);
        // The same malformed XPath makes FindElementWait throw, which sets it apart from
        // WaitUntilExists on the next line.
        Assert.Throws<InvalidSelectorException>(() => driver.FindElementWait(By.XPath("//["), 1));
        AssertEmpty(driver.WaitUntilExists(By.XPath("//["), 1));
    }

    [Fact]
    public void FindExistElementOnDriverReturnsElementElseEmpty()
    {
        Assert.Equal("child", driver.FindExistElement(By.Id("child")).Text);
        AssertEmpty(driver.FindExistElement(By.Id("missing")));
    }

    [Fact]
    public void FindExistElementOnElementReturnsChildElseEmptyOnItsDriver()
    {
        var parent = driver.FindElement(By.Id("parent"));
        Assert.Equal("child", parent.FindExistElement(By.Id("child")).Text);
        var empty = parent.FindExistElement(By.Id("missing"));
        AssertEmpty(empty);
        // An empty result from a search under an element must still report the page's driver as
        // its WrappedDriver.
        Assert.Same(driver, ((WebElement)empty).WrappedDriver);
    }

    [Fact]
    public void IsExistTellsPresentFromAbsent()
    {
        Assert.True(driver.IsExist(By.Id("child")));
        Assert.False(driver.IsExist(By.Id("missing")));
    }

    [Fact]
    public void MoveAndClickHoversThenClicks()
    {
        var button = driver.FindElement(By.Id("button"));
        driver.MoveAndClick(button);
        // The title changes only through the mouseover handler, so the test also checks that the
        // hover happened.
        Assert.Equal("hovered", driver.Title);
        Assert.Equal("clicked", button.Text);
    }
}
