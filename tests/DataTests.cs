/*
 * Checks the game's data layer. It covers sheet lookups by index, id and generated member,
 * localized text with its fallbacks, and a player profile saved and loaded back. It also covers
 * level unlocking with the playmode cycle, and the JSON text and binary forms. Each test builds
 * the state it asserts on, except that the level test works on the shared Player.player.
 */
using System.IO;
using System.Linq;
using Lornelor;
using UnityEngine;
using Xunit;

public class DataTests : GameTest
{
    [Fact]
    public void TheSheetsAreReadByIndexIdRowNameAndInTurn()
    {
        Assert.Equal("ho1", Data.scenes[0].id);
        Assert.Equal(2, Data.scenes["ho3"].unlock);
        // An unknown id gives null instead of throwing.
        Assert.Null(Data.scenes["ho16"]);
        Assert.Same(Data.scenes["puzzle_5"], Data.scenes.puzzle_5);
        Assert.True(Data.scenes.ContainsKey("ho15"));
        Assert.False(Data.scenes.ContainsKey("puzzle_6"));
        Assert.Equal(20, Data.scenes.Cast<DataTypes.Scenes>().Count());
        Assert.Contains(Data.scenes.Random(), Data.scenes.ToArray());

        Assert.Equal("Play", Data.lang["play"].en);
        Assert.Same(Data.lang["welcome"], Data.lang.welcome);
        Assert.Equal("puzzle_5_word_522", Data.lang.puzzle_5_word_522.id);
        // Lookup is by id and is case-sensitive: "Play" is the English text, not the id "play".
        Assert.False(Data.lang.ContainsKey("Play"));
        Assert.Equal(Data.lang.Length, Data.lang.Cast<DataTypes.Lang>().Count());

        // A separately built SheetDialogs is initialized with Init before being read.
        var dialogs = new DataTypes.SheetDialogs();
        dialogs.Init();
        Assert.Equal("ho1_1", dialogs["ho1"].talk);
        Assert.Equal(6, Data.dialogs.Count(d => d.scene == "intro"));
        Assert.Equal("fullversion", Data.settings.product._value);
    }

    [Fact]
    public void TextsAreLocalized_AndAMissingKeyGivesItselfOrNothing()
    {
        Assert.Equal("Play", LocalizedString.Localize("play"));
        Application.systemLanguage = SystemLanguage.Russian;
        Assert.Equal("Играть", LocalizedString.Localize("play", true));
        // With the language switched to Russian, leaving out the flag returns the key itself,
        // while passing true returns an empty string.
        Assert.Equal("puzzle_5_word_3", LocalizedString.Localize("puzzle_5_word_3"));
        Assert.Equal(string.Empty, LocalizedString.Localize("puzzle_5_word_3", true));
    }

    [Fact]
    public void AProfileIsSavedAndLoadedBack_AndAnIdWithNoSaveLeavesItFresh()
    {
        var profile = new Player();
        profile.Defaults();
        profile.id = 2;
        profile.name = "Anna";
        profile.stars = 3;
        profile.score = 450;
        profile.settings.Add("gamestart");
        profile.activeSlot = 4;
        profile.mapPosition = new Vector2(-1300, 0);
        profile.LevelComplete("ho1");
        profile.Save();

        var read = new Player();
        read.id = 2;
        Assert.True(read.Load());
        // One LevelComplete of ho1 before saving makes NewLevel report difficulty 1 after loading.
        read.NewLevel("ho1");
        Assert.Equal(("Anna", 3, 450, 4, -1300f, 1), (read.name, read.stars, read.score, read.activeSlot, read.mapPosition.x, read.difficulty));
        Assert.Equal(new[] { "gamestart" }, read.settings);

        read.Defaults();
        read.id = 3;
        // For an id with no save, Load returns false and leaves the Defaults values. ho1 is then
        // still locked, which shows as difficulty -1.
        Assert.False(read.Load());
        Assert.Equal(("Player", 0, 0), (read.name, read.stars, read.score));
        Assert.Empty(read.settings);
        read.NewLevel("ho1");
        Assert.Equal(-1, read.difficulty);
    }

    [Fact]
    public void LevelsAreLockedThenPlayable_AndEachCompletionChangesThePlaymode()
    {
        Player player = Player.player;
        player.items.Add(new GameObject());
        // Starting a locked level gives difficulty -1 but still clears the items list.
        player.NewLevel("ho2");
        Assert.Equal(-1, player.difficulty);
        Assert.Empty(player.items);

        player.UnlockLevel("ho2");
        player.NewLevel("ho2");
        Assert.Equal((0, 0), (player.difficulty, player.playmode));

        // Select is lazy, so the four complete, unlock and start rounds run only when Assert.Equal
        // enumerates playmodes. Difficulty is therefore checked after them. Difficulties 1 to 4
        // give playmodes 1, 2, 0, 1, which matches difficulty modulo 3.
        var playmodes = Enumerable.Range(0, 4).Select(i =>
        {
            player.LevelComplete("ho2");
            player.UnlockLevel("ho2");
            player.NewLevel("ho2");
            return player.playmode;
        });
        Assert.Equal(new[] { 1, 2, 0, 1 }, playmodes);
        Assert.Equal(4, player.difficulty);
    }

    [Fact]
    public void JsonTextIsParsedChangedAndWrittenBack()
    {
        JSONNode json = JSON.Parse(" {\"name\": \"A \\\"B\\\"\\n\", \"stars\": 3, \"flags\": [true, null, 2.5], \"map\": {\"x\": -1e2}} ");
        Assert.Equal("A \"B\"\n", json["name"].Value);
        Assert.Equal(3, json["stars"].AsInt);
        Assert.Equal("true", json["flags"][0].Value);
        Assert.Equal(JSONNodeType.NullValue, json["flags"][1].Tag);
        Assert.Equal(-100f, json["map"]["x"].AsFloat);

        // Reading a missing key gives an empty string without adding an entry, so Count stays at
        // the four parsed keys.
        Assert.Equal(string.Empty, json["missing"].Value);
        Assert.Equal(4, json.Count);
        // Assigning through the missing key levels creates that nested object.
        json["levels"]["ho1"] = 2;
        json["flags"].Add("gamestart");
        // Index 1 is the null, since gamestart was appended at index 3.
        json["flags"].Remove(1);
        json.Remove("stars");
        string compact = json.ToString();
        // Compact output has no spaces, keeps insertion order and writes -1e2 as -100.
        Assert.Equal("{\"name\":\"A \\\"B\\\"\\n\",\"flags\":[true,2.5,\"gamestart\"],\"map\":{\"x\":-100},\"levels\":{\"ho1\":2}}", compact);
        Assert.Equal(compact, JSON.Parse(compact).ToString());
        // Carriage returns are stripped so that the check holds whatever line ending is used.
        Assert.Equal("{\n  \"x\" : -100\n}", json["map"].ToString(2).Replace("\r", string.Empty));
        // Assert.Throws matches the exact type, so the parser must throw System.Exception itself,
        // not a subclass.
        Assert.Throws<System.Exception>(() => JSON.Parse("{\"a\": }"));
    }

    [Fact]
    public void JsonHasABinaryForm()
    {
        JSONNode json = JSON.Parse("{\"a\":[1,\"b\",false,null]}");
        var bytes = new MemoryStream();
        json.Serialize(new BinaryWriter(bytes));
        var read = new BinaryReader(new MemoryStream(bytes.ToArray()));
        // The layout is a tag byte followed by an Int32 count for objects and arrays. Keys and
        // strings are length-prefixed BinaryWriter strings, and the number 1 is stored as a
        // double.
        Assert.Equal((byte)JSONBinaryTag.Class, read.ReadByte());
        Assert.Equal(1, read.ReadInt32());
        Assert.Equal("a", read.ReadString());
        Assert.Equal((byte)JSONBinaryTag.Array, read.ReadByte());
        Assert.Equal(4, read.ReadInt32());
        Assert.Equal(((byte)JSONBinaryTag.DoubleValue, 1.0), (read.ReadByte(), read.ReadDouble()));
        Assert.Equal(((byte)JSONBinaryTag.Value, "b"), (read.ReadByte(), read.ReadString()));
        Assert.Equal(((byte)JSONBinaryTag.BoolValue, false), (read.ReadByte(), read.ReadBoolean()));
        Assert.Equal((byte)JSONBinaryTag.NullValue, read.ReadByte());
        // The stream is fully consumed: a null is written as its tag alone, and nothing follows
        // it.
        Assert.Equal(bytes.Length, read.BaseStream.Position);
    }
}
