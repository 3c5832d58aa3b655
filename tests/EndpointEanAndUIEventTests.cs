/*
 * Checks Endpoint's chained setters and text form, EAN records read from JSON, and the console
 * lines of the UIEvent barcode scanner calls, captured with Output.Of.
 */
using System;
using System.Text.Json;
using Xunit;

public class EndpointEanAndUIEventTests {
    [Fact]
    public void EndpointSettersChainIntoToString() {
        // Each setter returns an Endpoint, so the chain ends with every constructor value
        // replaced.
        Endpoint endpoint = new Endpoint("api", "old.example", "/", false).SetName("shop").SetHost("shop.example").SetPath("/v1").SetUseHTTPS(true);
        Assert.Equal("Endpoint[Name=shop, Host=shop.example, Path=/v1, UseHTTPS=True]", endpoint.ToString());
    }

    [Fact]
    public void EanRecordsFillFromJsonAndMissingFieldsKeepDefaults() {
        // System.Text.Json skips public fields unless IncludeFields is set.
        JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        JSONEANList list = JsonSerializer.Deserialize<JSONEANList>(
            "{\"Eans\":[{\"ID\":1,\"EC\":12,\"PT\":\"Milk\",\"PI\":\"milk.png\",\"F\":true},{\"ID\":2,\"PT\":\"Bread\"}]}", options);

        Assert.Equal("[ID: 1, EC: 12, PT: Milk, PI: milk.png, F: True]", list.Eans[0].ToString());
        // The second record lacks EC, PI and F, so the expected text shows -1, empty and False for
        // them.
        Assert.Equal("[ID: 2, EC: -1, PT: Bread, PI: , F: False]", list.Eans[1].ToString());
        Assert.Empty(JsonSerializer.Deserialize<JSONEANList>("{}", options).Eans);
    }

    [Fact]
    public void BarcodeScannerEventsLogOnProChannel() {
        UIEvent ui = new UIEvent();
        string nl = Environment.NewLine;
        Assert.Equal("[pro] OpenBarcodeScanner" + nl + "[pro] CloseBarcodeScanner" + nl, Output.Of(() => { ui.OpenBarcodeScanner(); ui.CloseBarcodeScanner(); }));
    }
}
