using System.Collections.Generic;
using DotNet.Common.Enums;
using TelriTix.Helpers;
using Utility;
using Xunit;

namespace TelriTix.Tests
{
    public class EnumHelperTests
    {
        [Fact]
        public void AllValuesAreListedInOrder()
        {
            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, EnumHelper.GetAllValues(typeof(NotifyIcon)));
        }

        [Fact]
        public void DescriptionFallsBackToTheNameAndIsEmptyForUnknownValues()
        {
            Assert.Equal("① 预约", EnumHelper.GetDescription(typeof(OrderStateType), OrderStateType.预约));
            Assert.Equal("已隐藏", EnumHelper.GetDescription(typeof(IsHiddenEnum), IsHiddenEnum.已隐藏));
            Assert.Equal(string.Empty, EnumHelper.GetDescription(typeof(OrderStateType), (OrderStateType)99));
            Assert.Equal(string.Empty, EnumHelper.GetDescription(typeof(OrderStateType), null));
        }

        [Fact]
        public void EnumBecomesNameValuePairs()
        {
            Assert.Equal(new[]
            {
                new KeyValuePair<string, int>("Yes", 0), new KeyValuePair<string, int>("No", 1), new KeyValuePair<string, int>("OK", 2),
                new KeyValuePair<string, int>("Cancel", 3), new KeyValuePair<string, int>("Modify", 4)
            }, EnumHelper.EnumToList<NotifyResult>());
        }
    }
}
