/*
 * Wraps Selenium lookups so that callers get an EmptyWebElement placeholder instead of an
 * exception when nothing matches. FindElementWait polls once a second until the element appears or
 * the timeout ends, and WaitUntilExists adds a catch-all around it. FindExistElement and IsExist
 * check FindElements first, so a missing element does not throw. MoveAndClick hovers over an
 * element before clicking it.
 */
using System;
using System.Reflection;
using System.Threading;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;

namespace Selenium.Extension;

public static class MyWebDriverExtensions
{
    public static IWebElement FindElementWait(this IWebDriver webDriver, By by, int timeOut = 5)
    {
        try
        {
            DefaultWait<IWebDriver> wait = new WebDriverWait(webDriver, TimeSpan.FromSeconds(timeOut))
            {
                PollingInterval = TimeSpan.FromSeconds(1)
            };
            // Without this, the first poll that finds nothing would end the wait instead of
            // retrying; with timeOut 5 there are roughly five polls.
            wait.IgnoreExceptionTypes(typeof(NoSuchElementException));

            return wait.Until(drv => drv.FindElement(by));
        }
        catch (StaleElementReferenceException)
        {
            // A stale reference during polling is treated like a missing element rather than
            // passed up to the caller.
            return new EmptyWebElement(webDriver);
        }
        catch (WebDriverTimeoutException e)
        {
            Console.WriteLine("s----" + e.Message);
            return new EmptyWebElement(webDriver);
        }
    }

    [Obfuscation(Feature = "Virtualization")]
    public static IWebElement WaitUntilExists(this IWebDriver webDriver, By locator, int wait = 5)
    {
        try
        {
            return webDriver.FindElementWait(locator, wait);
        }
        catch (Exception e)
        {
            Console.WriteLine(e.Message + "WaitUntilExists");
            return new EmptyWebElement(webDriver);
        }
    }
    

    [Obfuscation(Feature = "Virtualization")]
    public static IWebElement FindExistElement(this IWebElement element, By by)
    {
        if (element.FindElements(by).Count > 0)
            return element.FindElement(by);
        // The cast requires element to be a WebElement, whose WrappedDriver becomes the
        // placeholder's driver.
        return new EmptyWebElement(((WebElement)element).WrappedDriver);
    }
    
    [Obfuscation(Feature = "Virtualization")]
    public static IWebElement FindExistElement(this IWebDriver webDriver, By by)
    {
        if (webDriver.IsExist(by))
            return webDriver.FindElement(by);
        return new EmptyWebElement(webDriver);
    }
    
    [Obfuscation(Feature = "Virtualization")]
    public static void MoveAndClick(this IWebDriver webDriver, IWebElement element)
    {
        var action = new Actions(webDriver);
        action.MoveToElement(element).Build().Perform();
        // The condition is always false, so this just blocks for 500 ms to let hover effects
        // settle before the click.
        SpinWait.SpinUntil(() => false, 500);
        element.Click();
    }

    [Obfuscation(Feature = "Virtualization")]
    public static bool IsExist(this IWebDriver webDriver, By by)
    {
        return webDriver.FindElements(by).Count > 0;
    }
}
