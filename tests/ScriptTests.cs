/*
 * Exercises helper components on bare GameObjects built inside each test. Where a component acts
 * only after a frame, the engine is stepped once with EngineHost.Step(Commands.Frame) before the
 * assert.
 */
using Coffee.UIExtensions;
using Lornelor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// An empty Singleton subclass, so singleton behaviour can be tested without any game type.
/// </summary>
public class Keeper : Singleton<Keeper>
{
}

/// <summary>
/// The scripts that no scene of the game uses, on objects of their own.
/// </summary>
public class ScriptTests : GameTest
{
    [Fact]
    public void ASingletonIsFoundInTheScene_AndASecondCopyRemovesItself()
    {
        // Instance returns the first copy at once. A second copy is destroyed within a frame, and
        // Unity's == null then reports it as gone.
        Keeper first = new GameObject("first").AddComponent<Keeper>();
        Assert.Same(first, Keeper.Instance);
        EngineHost.Step(Commands.Frame);

        GameObject second = new GameObject("second");
        second.AddComponent<Keeper>();
        EngineHost.Step(Commands.Frame);
        Assert.True(second == null);
        Assert.Same(first, Keeper.Instance);
    }

    static GameObject Panel(Vector2 contentPosition)
    {
        GameObject panel = new GameObject("panel");
        GameObject viewport = new GameObject("viewport");
        viewport.transform.SetParent(panel.transform);
        GameObject content = new GameObject("content");
        content.transform.SetParent(viewport.transform);
        content.transform.position = contentPosition;
        return panel;
    }

    [Fact]
    public void SnapMovesTheContentTowardTheNearestCell_EitherWay()
    {
        UIElement element = new GameObject("element").AddComponent<UIElement>();
        // With deltaTime 0.1, one Snap call moves the content 20 units toward the nearest cell.
        // 130 goes to 150, heading for 200 (index 1); −1000 goes to −1020 on the horizontal axis,
        // heading for −1300 (index −2). A panel with no viewport/content returns 0.
        Time.deltaTime = 0.1f;
        GameObject vertical = Panel(new Vector2(0, 130));
        Assert.Equal(1, element.Snap(vertical, 200));
        Assert.Equal(150f, vertical.transform.Find("viewport/content").position.y, 3);

        GameObject horizontal = Panel(new Vector2(-1000, 0));
        Assert.Equal(-2, element.Snap(horizontal, 650, true));
        Assert.Equal(-1020f, horizontal.transform.Find("viewport/content").position.x, 3);

        Assert.Equal(0, element.Snap(new GameObject("empty"), 200));
    }

    [Fact]
    public void RectTransformToScreenSpace_CanSnap_AndDoCallback()
    {
        var rect = (RectTransform)new GameObject("rect").transform;
        rect.position = new Vector2(100, 200);
        rect.sizeDelta = new Vector2(50, 40);
        rect.localScale = new Vector2(2, 2);
        // At scale 2 the 50 × 40 rect covers 100 × 80 centred at 100, 200, so x = 50. y is 840,
        // which is 1080 minus the top edge at 240.
        Rect screen = UIElement.RectTransformToScreenSpace(rect);
        Assert.Equal((50f, 840f, 100f, 80f), (screen.x, screen.y, screen.width, screen.height));

        UIElement element = new GameObject("element").AddComponent<UIElement>();
        Assert.True(element.CanSnap());
        // CanSnap is false while the first mouse button is held.
        Input.mouseButtons[0] = true;
        Assert.False(element.CanSnap());

        bool called = false;
        element.waitCallback = () => called = true;
        // waitCallback has run once one frame has been stepped after DoCallback.
        element.DoCallback();
        EngineHost.Step(Commands.Frame);
        Assert.True(called);
    }

    [Fact]
    public void TheDemoEnablesItsMaskAtStart()
    {
        GameObject go = new GameObject("demo");
        RectMask2D mask = go.AddComponent<RectMask2D>();
        mask.enabled = false;
        Demo_UIEffect demo = go.AddComponent<Demo_UIEffect>();
        // The private mask field is set by reflection. After one frame the demo has enabled the
        // mask.
        typeof(Demo_UIEffect).GetField("mask", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(demo, mask);
        EngineHost.Step(Commands.Frame);
        Assert.True(mask.enabled);
    }
}
