using System;
using OpenQA.Selenium.Chrome;

namespace Selenium.Extension.Example;

/// <summary>
/// Opens a small page in Debian's headless Chromium through its own ChromeDriver, so that Selenium
/// downloads nothing: a child in a div, a button with mouseover and click handlers, and a paragraph
/// that a script adds about two seconds after load.
/// </summary>
public static class DemoPage
{
    private const string Html = "<div id=parent><b id=child>child</b></div>" +
        "<button id=button onmouseover=\"document.title='hovered'\" onclick=\"this.textContent='clicked'\">button</button>" +
        "<script>setTimeout(() => document.body.insertAdjacentHTML('beforeend', '<p id=late>late</p>'), 2000)</script>";

    public static ChromeDriver Open()
    {
        var options = new ChromeOptions { BinaryLocation = "/usr/bin/chromium" };
        options.AddArguments("--headless", "--no-sandbox", "--disable-gpu", "--disable-quic", "--no-first-run",
            "--disable-background-networking", "--disable-component-update", "--disable-sync");
        var driver = new ChromeDriver(ChromeDriverService.CreateDefaultService("/usr/bin"), options);
        driver.Navigate().GoToUrl("data:text/html," + Uri.EscapeDataString(Html));
        return driver;
    }
}
