/*
 * Checks three pieces of game code: parsing a charge item's content string into entries, reading
 * typed values out of a dictionary with a default fallback, and StepLoggerManager creating its own
 * GameObject on first access. The class does not derive from SceneTest, so these tests run without
 * its save reset or scene.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ScriptTests
{
    [Fact]
    public void ChargeItemParse()
    {
        ChargeItemTmp tmp = new ChargeItemTmp();
        // The empty middle entry is dropped, and the two-field entry gets chargeId 0.
        tmp.content = "1_500_7,,2_20";

        List<ChargeItemContent> content = tmp.Parse().content;

        Assert.Equal(2, content.Count);
        Assert.Equal(new[] { 1, 500, 7 }, new[] { content[0].itemId, content[0].nums, content[0].chargeId });
        Assert.Equal(new[] { 2, 20, 0 }, new[] { content[1].itemId, content[1].nums, content[1].chargeId });
    }

    [Fact]
    public void GetValReadsEachKindOrGivesTheDefault()
    {
        List<object> list = new List<object>();
        Dictionary<string, object> data = new Dictionary<string, object>
        {
            { "i", "12" }, { "f", 1.5 }, { "s", "text" }, { "l", list }, { "bad", "x" }, { "null", null }
        };

        Assert.Equal(12, data.GetVal("i", 0));
        Assert.Equal(1.5f, data.GetVal("f", 0f));
        Assert.Equal("text", data.GetVal("s", ""));
        Assert.Same(list, data.GetVal("l", (List<object>)null));
        // "x" reads neither as int nor as float, so the given default comes back.
        Assert.Equal(3, data.GetVal("bad", 3));
        Assert.Equal(2f, data.GetVal("bad", 2f));
        Assert.Equal("d", data.GetVal("null", "d"));
        // A string asked for as a list yields the default rather than a cast.
        Assert.Null(data.GetVal("s", (List<object>)null));
        Assert.Equal(4, data.GetVal("missing", 4));
    }

    [Fact]
    public void StepLoggerManagerMakesItsGameObject()
    {
        // This only holds if no earlier code made the object, since reading Instance below creates
        // it.
        Assert.Null(GameObject.Find("StepLoggerManager"));

        StepLoggerManager logger = StepLoggerManager.Instance;

        Assert.Same(logger, GameObject.Find("StepLoggerManager").GetComponent<StepLoggerManager>());
    }
}
