/*
 * Checks that ShowView raises ShowViewEvent for a named view nested under a registered parent, and
 * not for an unknown name.
 */
using System.Collections.Generic;
using DotNet.Common.IServices;
using DotNet.Common.Services;
using Xunit;

namespace TelriTix.Tests
{
    public class ViewAliveServiceTests
    {
        [Fact]
        public void ShowViewRaisesTheEventForAKnownViewOnly()
        {
            var service = new ViewAliveService();
            var parent = new AliveView { Name = "水印" };
            var child = new AliveView(parent) { Name = "预览" };
            parent.ChildView.Add(child);
            // The child itself is never added to ViewInstances, so ShowView must reach it through
            // its parent.
            service.ViewInstances.Add(parent);
            var shown = new List<AliveView>();
            service.ShowViewEvent += view => shown.Add(view);

            service.ShowView("预览");
            service.ShowView("没有的视图");

            // A single entry shows the unknown name raised nothing.
            Assert.Equal(new[] { child }, shown);
        }
    }
}
