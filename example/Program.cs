/*
 * Runs each extension method once against the demo page and prints the runtime type, text and
 * visibility of every result, so found elements can be told apart from empty ones. The driver is
 * quit in the finally block even if a call throws.
 */
using System;
using OpenQA.Selenium;
using Selenium.Extension;
using Selenium.Extension.Example;

var driver = DemoPage.Open();
try
{
    // The printed type name shows whether a call returned a real element or an EmptyWebElement.
    void Show(string job, IWebElement element) =>
        Console.WriteLine($"{job}: {element.GetType().Name}, text \"{element.Text}\", displayed {element.Displayed}");

    // #late is added by script about 2000 ms after load, so it is printed only if the call waits.
    Show("FindElementWait #late", driver.FindElementWait(By.Id("late")));
    Show("FindElementWait #missing", driver.FindElementWait(By.Id("missing"), 1));
    Show("WaitUntilExists #child", driver.WaitUntilExists(By.Id("child")));
    // "//[" is a malformed XPath, and the tests expect WaitUntilExists to return an empty element
    // here instead of throwing.
    Show("WaitUntilExists //[", driver.WaitUntilExists(By.XPath("//["), 1));
    Show("FindExistElement #child", driver.FindExistElement(By.Id("child")));
    Show("FindExistElement #missing", driver.FindExistElement(By.Id("missing")));
    var parent = driver.FindElement(By.Id("parent"));
    Show("#parent FindExistElement #child", parent.FindExistElement(By.Id("child")));
    Show("#parent FindExistElement #missing", parent.FindExistElement(By.Id("missing")));
    Console.WriteLine($"IsExist #child: {driver.IsExist(By.Id("child"))}, #missing: {driver.IsExist(By.Id("missing"))}");
    var button = driver.FindElement(By.Id("button"));
    driver.MoveAndClick(button);
    Console.WriteLine($"MoveAndClick #button: title \"{driver.Title}\", text \"{button.Text}\"");
}
finally
{
    driver.Quit();
}
