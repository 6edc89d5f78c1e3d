/*
 * Checks how settings objects turn values into JavaScript object text through ToString, how
 * ClientFunction prints, and how Append merges. It also checks the options that the slider, tabs,
 * date picker and dialog event settings write by default or on a switch.
 */
using System.Collections;
using Org.Evribex.DNJ.Common;
using Org.Evribex.DNJ.Settings;
using Org.Evribex.DNJ.UI.DNJSettings;
using ClientFunction = Org.Evribex.DNJ.Settings.ClientFunction;
using GenericSettingsObject = Org.Evribex.DNJ.Settings.GenericSettingsObject;
using Xunit;

namespace Org.Evribex.DNJ.Tests
{
    public class SettingsTests
    {
        private class Prepared : GenericSettingsObject
        {
            /// <summary>
            /// ToString gives {width:200} for a new object, so it runs PrepareJSON before writing
            /// the values.
            /// </summary>
            public override void PrepareJSON()
            {
                this["width"] = 200;
            }
        }

        private static string One(object value)
        {
            GenericSettingsObject settings = new GenericSettingsObject();
            settings["k"] = value;
            return settings.ToString();
        }

        [Fact]
        public void ValuesBecomeAJavaScriptObject()
        {
            // An enum value is written quoted, with its underscores as dashes. A string in braces
            // is written bare, as a variable name.
            Assert.Equal("{k:'ui-icon-close'}", One(EnmJQueryUIIconClass.ui_icon_close));
            Assert.Equal("{k:myVar}", One("{myVar}"));
            // Quotes and backslashes are escaped inside the single-quoted string.
            Assert.Equal(@"{k:'Don\'t \\ stop'}", One(@"Don't \ stop"));
            // -1 entries are left out of a list, and a list of only -1 is written as null.
            Assert.Equal("{k:[1,2]}", One(new ArrayList { 1, -1, 2 }));
            Assert.Equal("{k:null}", One(new ArrayList { -1 }));
            Assert.Equal("{k:true}", One(true));
            // An empty string is not written, and an object with nothing to write gives an empty
            // string instead of {}.
            Assert.Equal("", One(""));
            Assert.Equal("{width:200}", new Prepared().ToString());
            UI.DNJSettings.GenericSettingsObject uiSettings = new UI.DNJSettings.GenericSettingsObject();
            uiSettings["k"] = @"Don't \ stop";
            Assert.Equal(@"{k:'Don\'t \\ stop'}", uiSettings.ToString());
            uiSettings["k"] = null;
            Assert.Equal("{k:null}", uiSettings.ToString());
        }

        [Fact]
        public void ClientFunctionAndAppend()
        {
            Assert.Equal("function f(e,ui){x()}", new ClientFunction("f", new[] { "e", "ui" }, "x()").ToString());
            ClientFunction anonymous = new ClientFunction("f");
            anonymous.SetAnonymous();
            Assert.Equal("function(){}", anonymous.ToString());

            GenericSettingsObject settings = new GenericSettingsObject();
            settings["a"] = 1;
            GenericSettingsObject other = new GenericSettingsObject();
            other["a"] = 2;
            other["b"] = 3;
            // Append adds only the keys that are missing: a keeps 1, and b comes in as 3.
            settings.Append(other);
            Assert.Equal(1, settings["a"]);
            Assert.Equal(3, settings["b"]);
        }

        [Fact]
        public void SliderWritesValuesOnlyWhileRangeIsOn()
        {
            DNJSliderSettings slider = new DNJSliderSettings();
            slider.Range = true;
            Assert.Contains("values:[0,100]", slider.ToString());
            slider.Range = false;
            Assert.DoesNotContain("values", slider.ToString());
        }

        [Fact]
        public void TabsWriteCookieOnlyWhileExpiresIsAboveZero()
        {
            DNJTabsSettings tabs = new DNJTabsSettings();
            // Spinner set to an empty string is not written, leaving only the cookie option.
            tabs.Spinner = "";
            tabs.Cookie.Expires = 7;
            Assert.Equal("{cookie:{expires:7}}", tabs.ToString());
            // With Expires at 0 the cookie is dropped and nothing else is left to write.
            tabs.Cookie.Expires = 0;
            Assert.Equal("", tabs.ToString());
        }

        [Fact]
        public void DatePickerWritesItsDefaultDateFormat()
        {
            DNJDatePickerSettings datePicker = new DNJDatePickerSettings();
            datePicker.AppendText = "";
            Assert.Equal("{dateFormat:'mm/dd/yy'}", datePicker.ToString());
        }

        [Fact]
        public void DialogEventsReferToThePageFunctionsWithDefaults()
        {
            DNJDialogEvents events = new DNJDialogEvents();
            events["close"] = new UIEventFunction("onClose");
            Assert.Equal("{close:onClose}", events.ToString());
            // The default script defines onClose, when the page has none, as a function that calls
            // dnjDefaultEvent('onClose').
            Assert.Equal("if (!window.onClose){onClose = new Function(\"return dnjDefaultEvent('onClose')\");}", events.GetDefaultEventsScript());
        }
    }
}
