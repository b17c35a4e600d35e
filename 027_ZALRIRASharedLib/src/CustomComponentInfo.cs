/*
 * Data holder pairing a JavaScript string with an ITestContext, settable through either
 * constructor or properties.
 */
using Interfaces;

public class CustomComponentInfo : ICustomComponentInfo
{
    public CustomComponentInfo()
    {
    }
    public CustomComponentInfo(string js, ITestContext testContext)
    {
        Js = js;
        TestContext = testContext;
    }

    public string Js { get; set; }
    public ITestContext TestContext { get; set; }
} 
