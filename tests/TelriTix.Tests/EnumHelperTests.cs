/*
 * Pins EnumHelper's behaviour on two enums. GetDescription gives a member's set text where it has
 * one, falls back to the member name otherwise, and gives an empty string for a value outside the
 * enum.
 */
using System.Collections.Generic;
using TelriTix.Helpers;
using Utility;
using Xunit;

namespace TelriTix.Tests
{
    public class EnumHelperTests
    {
        [Fact]
        public void DescriptionFallsBackToTheNameAndIsEmptyForUnknownValues()
        {
            Assert.Equal("待跟进", EnumHelper.GetDescription(typeof(IntendTrackStateType), IntendTrackStateType.待处理));
            Assert.Equal("已隐藏", EnumHelper.GetDescription(typeof(IsHiddenEnum), IsHiddenEnum.已隐藏));
            Assert.Equal(string.Empty, EnumHelper.GetDescription(typeof(IntendTrackStateType), (IntendTrackStateType)99));
        }

        [Fact]
        public void EveryMemberIsListedWithItsValueInOrder()
        {
            Assert.Equal(new[] { 1, 2, 3, 4 }, EnumHelper.GetAllValues(typeof(IntendTrackStateType)));
            // EnumToList keys are member names, not descriptions, so 待处理 appears as itself with
            // value 2, listed in value order 1 to 4.
            Assert.Equal(new[]
            {
                new KeyValuePair<string, int>("未处理", 1), new KeyValuePair<string, int>("待处理", 2),
                new KeyValuePair<string, int>("已处理", 3), new KeyValuePair<string, int>("已作废", 4)
            }, EnumHelper.EnumToList<IntendTrackStateType>());
        }
    }
}
