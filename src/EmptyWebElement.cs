/*
 * A placeholder element, returned instead of throwing when a lookup finds nothing, that reports
 * empty text, attribute and CSS values and is never displayed.
 */
using OpenQA.Selenium;

namespace Selenium.Extension;

public class EmptyWebElement : WebElement
{
    /// <summary>
    /// parentDriver must be a WebDriver instance, because of the cast.
    /// </summary>
    public EmptyWebElement(IWebDriver parentDriver, string id = "EmptyId") : base((WebDriver)parentDriver, id) { }

    public override string Text => string.Empty;
    public override bool Displayed => false;

    public override string GetAttribute(string attributeName)
    {
        return string.Empty;
    }

    public override string GetCssValue(string propertyName)
    {
        return string.Empty;
    }
}
