/*
 * Gives read access to an array of Lang rows, _rows, in three ways: by position, by a linear
 * search on each row's id, and through one fixed-index property per row. Enumeration hands this
 * instance to a SheetEnumerator. The named properties never look at ids; each reads one hard-coded
 * slot. They therefore return the intended row only while _rows keeps exactly this order and holds
 * at least 428 entries. No member here copies, sorts or writes the array.
 */
using System.Collections;
using UnityEngine;

namespace DataTypes{
    public partial class SheetLang : IEnumerable
    {
        /// <summary>
        /// Each call creates a new SheetEnumerator and passes this sheet to it, which is what lets
        /// callers use foreach on a SheetLang.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new SheetEnumerator(this);
        }

        /// <summary>
        /// Reads _rows.Length directly, so it throws NullReferenceException while _rows is null. It
        /// is also the exclusive upper bound for the int indexer and for Random.
        /// </summary>
        public int Length { get => _rows.Length; }
        /// <summary>
        /// Positional lookup with no range check: an index outside 0..Length-1 throws
        /// IndexOutOfRangeException. The string indexer below instead returns null on a miss.
        /// </summary>
        public Lang this[int index] { get => _rows[index];}
        /// <summary>
        /// Scans from row 0 upward and returns the first row whose id equals the argument. String
        /// == is ordinal and case-sensitive, so "Play" and "play" differ. With duplicate ids the
        /// earlier row wins: if rows 3 and 9 both had id "ok", this["ok"] returns row 3. The cost
        /// grows linearly with Length.
        /// </summary>
        public Lang this[string id] { get {
            for(int i = 0; i < _rows.Length; i++) { 
                // A null element in _rows would throw here when its id is read. A null argument
                // matches only rows whose id is itself null.
                if(_rows[i].id == id) {
                    return _rows[i];
                }
            }
            // A miss yields null rather than an exception, so callers must null-check the result
            // before reading from it.
            return null;
        } }
        /// <summary>
        /// Repeats the indexer's loop and comparison exactly, so it returns true in the same cases
        /// where this[key] finds a row. Calling ContainsKey and then the indexer scans the rows
        /// twice.
        /// </summary>
        public bool ContainsKey(string key)
        {
            for(int i = 0; i < _rows.Length; i++) {
                if(_rows[i].id == key) {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns the same array object the sheet reads from, not a copy. Writing into the
        /// returned array changes what every indexer and named property sees. Reordering it shifts
        /// the meaning of every fixed-index property below.
        /// </summary>
        public Lang[] ToArray() {
            return _rows;
        }
        /// <summary>
        /// Picks one row with equal chance across the whole sheet, menu text and item names alike.
        /// </summary>
        public Lang Random()
        {
            // The int overload of Random.Range excludes its max, so the index falls in
            // 0..Length-1. With 428 rows it returns one of rows 0 through 427. With an empty array
            // Range(0,0) returns 0, and indexing then throws IndexOutOfRangeException.
            return _rows[UnityEngine.Random.Range(0, _rows.Length)];
        }
        /// <summary>
        /// From here each property binds one name to one fixed slot and never compares ids. If a
        /// row were inserted before slot 0, play would return that new row and every later property
        /// would be off by one, with no error raised.
        /// </summary>
        public Lang play { get => _rows[0]; }
        public Lang options { get => _rows[1]; }
        public Lang quit { get => _rows[2]; }
        public Lang quitlevel { get => _rows[3]; }
        public Lang quitmap { get => _rows[4]; }
        public Lang victory { get => _rows[5]; }
        /// <summary>
        /// The message-box labels are not adjacent: msgboxok is slot 6, msgboxyes 8, msgboxno 9 and
        /// msgboxcancel 26. Code that builds a dialog must take each from its own property rather
        /// than from a run of slots.
        /// </summary>
        public Lang msgboxok { get => _rows[6]; }
        public Lang quittext { get => _rows[7]; }
        public Lang msgboxyes { get => _rows[8]; }
        public Lang msgboxno { get => _rows[9]; }
        public Lang unlock { get => _rows[10]; }
        public Lang close { get => _rows[11]; }
        public Lang soundvolume { get => _rows[12]; }
        public Lang musicvolume { get => _rows[13]; }
        public Lang fullscreen { get => _rows[14]; }
        public Lang customcursor { get => _rows[15]; }
        public Lang profiles { get => _rows[16]; }
        /// <summary>
        /// _new and _continue carry a leading underscore because new and continue are reserved C#
        /// words and cannot be property names as written. _select follows the same pattern.
        /// </summary>
        public Lang _new { get => _rows[17]; }
        public Lang delete { get => _rows[18]; }
        public Lang _select { get => _rows[19]; }
        public Lang time { get => _rows[20]; }
        /// <summary>
        /// welcome reads slot 21, so it throws if the sheet was loaded with 21 rows or fewer. The
        /// same check applies to every property: slot n needs Length of at least n + 1.
        /// </summary>
        public Lang welcome { get => _rows[21]; }
        public Lang clickhereifnotyou { get => _rows[22]; }
        public Lang name { get => _rows[23]; }
        public Lang deleteprofile { get => _rows[24]; }
        public Lang enterprofile { get => _rows[25]; }
        public Lang msgboxcancel { get => _rows[26]; }
        public Lang toomanyprofiles { get => _rows[27]; }
        public Lang _continue { get => _rows[28]; }
        public Lang morestars { get => _rows[29]; }
        /// <summary>
        /// intro_0 through intro_5 occupy consecutive slots 30 to 35, so intro_n is at 30 + n. For
        /// example, intro_4 is this[34]. A loop can read them with the int indexer under the same
        /// ordering assumption.
        /// </summary>
        public Lang intro_0 { get => _rows[30]; }
        public Lang intro_1 { get => _rows[31]; }
        public Lang intro_2 { get => _rows[32]; }
        public Lang intro_3 { get => _rows[33]; }
        public Lang intro_4 { get => _rows[34]; }
        public Lang intro_5 { get => _rows[35]; }
        public Lang map_intro { get => _rows[36]; }
        /// <summary>
        /// ho1_1 and ho1_2 sit at 37 and 38. tutorial0 to tutorial2 follow at 39 to 41, so
        /// tutorialN is at 39 + N.
        /// </summary>
        public Lang ho1_1 { get => _rows[37]; }
        public Lang ho1_2 { get => _rows[38]; }
        public Lang tutorial0 { get => _rows[39]; }
        public Lang tutorial1 { get => _rows[40]; }
        public Lang tutorial2 { get => _rows[41]; }
        public Lang hint { get => _rows[42]; }
        public Lang bonus { get => _rows[43]; }
        public Lang scoreprofile { get => _rows[44]; }
        public Lang score { get => _rows[45]; }
        public Lang itemsleft { get => _rows[46]; }
        /// <summary>
        /// Item rows begin here and run, broken only by scene pairs, to the last slot. Nothing
        /// distinguishes them from menu rows except position.
        /// </summary>
        public Lang bowling_pin { get => _rows[47]; }
        public Lang life_buoy { get => _rows[48]; }
        public Lang candlestick { get => _rows[49]; }
        public Lang eight { get => _rows[50]; }
        public Lang lollipop { get => _rows[51]; }
        public Lang bow_tie { get => _rows[52]; }
        public Lang deer { get => _rows[53]; }
        public Lang kite { get => _rows[54]; }
        public Lang map { get => _rows[55]; }
        public Lang giraffe { get => _rows[56]; }
        /// <summary>
        /// Each scene_hoN pair takes two adjacent slots, name first and desc right after. The pairs
        /// are 96/97, 149/150, 201/202, 254/255, 308/309, 363/364 and 415/416, so a desc slot is
        /// always its name slot plus one.
        /// </summary>
        public Lang arrow { get => _rows[57]; }
        public Lang target { get => _rows[58]; }
        public Lang pillows { get => _rows[59]; }
        public Lang trophy_cup { get => _rows[60]; }
        /// <summary>
        /// trafficCone, slot 61, and traffic_light, slot 70, are separate rows with separate
        /// properties. Similar-looking names do not share a slot.
        /// </summary>
        public Lang trafficCone { get => _rows[61]; }
        public Lang smoking_pipe { get => _rows[62]; }
        public Lang safe { get => _rows[63]; }
        public Lang swordfish { get => _rows[64]; }
        public Lang owl { get => _rows[65]; }
        public Lang suitcase { get => _rows[66]; }
        public Lang birdCage { get => _rows[67]; }
        public Lang dolphin { get => _rows[68]; }
        public Lang hand_water_pump { get => _rows[69]; }
        public Lang traffic_light { get => _rows[70]; }
        /// <summary>
        /// Rows 98 through 148, 51 slots, lie between the first and second scene pairs.
        /// </summary>
        public Lang football { get => _rows[71]; }
        public Lang teddybear { get => _rows[72]; }
        public Lang top_hat { get => _rows[73]; }
        public Lang shopping_bag { get => _rows[74]; }
        public Lang cupcake { get => _rows[75]; }
        public Lang seastar { get => _rows[76]; }
        public Lang passport { get => _rows[77]; }
        public Lang christmas_branch { get => _rows[78]; }
        public Lang strawhat { get => _rows[79]; }
        public Lang saxophone { get => _rows[80]; }
        public Lang turtle { get => _rows[81]; }
        public Lang bulb_horn { get => _rows[82]; }
        public Lang film_reel { get => _rows[83]; }
        public Lang snowflake { get => _rows[84]; }
        public Lang duck { get => _rows[85]; }
        public Lang basket { get => _rows[86]; }
        public Lang crab { get => _rows[87]; }
        public Lang cup_of_tea { get => _rows[88]; }
        public Lang heart { get => _rows[89]; }
        public Lang broomstick { get => _rows[90]; }
        public Lang flute { get => _rows[91]; }
        public Lang first_aid_kit { get => _rows[92]; }
        public Lang spray_bottle { get => _rows[93]; }
        public Lang anchor { get => _rows[94]; }
        public Lang genie_lamp { get => _rows[95]; }
        public Lang scene_ho1_name { get => _rows[96]; }
        public Lang scene_ho1_desc { get => _rows[97]; }
        public Lang audio_casette { get => _rows[98]; }
        public Lang hotdog { get => _rows[99]; }
        /// <summary>
        /// duck01 at 100 and duck at 85 are distinct rows. A suffixed name always has its own slot
        /// and never falls back to the unsuffixed one.
        /// </summary>
        public Lang duck01 { get => _rows[100]; }
        public Lang ghost { get => _rows[101]; }
        public Lang bone { get => _rows[102]; }
        public Lang cloth_peg { get => _rows[103]; }
        public Lang desk_bell { get => _rows[104]; }
        public Lang lighter { get => _rows[105]; }
        public Lang sandglass { get => _rows[106]; }
        public Lang eye_of_ra { get => _rows[107]; }
        public Lang handbag { get => _rows[108]; }
        public Lang machete { get => _rows[109]; }
        /// <summary>
        /// Rows 151 through 200, 50 slots, lie between the second and third scene pairs.
        /// </summary>
        public Lang cogwheel { get => _rows[110]; }
        public Lang spyglass { get => _rows[111]; }
        public Lang padlock { get => _rows[112]; }
        public Lang shovel { get => _rows[113]; }
        public Lang sun { get => _rows[114]; }
        public Lang magnet { get => _rows[115]; }
        public Lang hammer { get => _rows[116]; }
        public Lang brick { get => _rows[117]; }
        public Lang cellingFan { get => _rows[118]; }
        public Lang candelabrum { get => _rows[119]; }
        public Lang donut { get => _rows[120]; }
        public Lang lighthouse { get => _rows[121]; }
        public Lang wistle { get => _rows[122]; }
        public Lang snail { get => _rows[123]; }
        public Lang spider { get => _rows[124]; }
        public Lang snowman { get => _rows[125]; }
        public Lang violin { get => _rows[126]; }
        public Lang toy_airplane { get => _rows[127]; }
        public Lang lips { get => _rows[128]; }
        public Lang elephant { get => _rows[129]; }
        public Lang mushroom { get => _rows[130]; }
        public Lang frying_pan { get => _rows[131]; }
        public Lang mouse { get => _rows[132]; }
        public Lang bell { get => _rows[133]; }
        public Lang dartboard { get => _rows[134]; }
        public Lang alarmClock { get => _rows[135]; }
        public Lang bow { get => _rows[136]; }
        public Lang graduation_cap { get => _rows[137]; }
        public Lang frog { get => _rows[138]; }
        public Lang axe { get => _rows[139]; }
        public Lang buddha { get => _rows[140]; }
        public Lang ladder { get => _rows[141]; }
        public Lang fish { get => _rows[142]; }
        public Lang pipe_wrench { get => _rows[143]; }
        public Lang shoes { get => _rows[144]; }
        public Lang cook_cap { get => _rows[145]; }
        public Lang maple_leaf { get => _rows[146]; }
        public Lang typewriter { get => _rows[147]; }
        public Lang divingmask { get => _rows[148]; }
        /// <summary>
        /// lollipop01 reads slot 188, while lollipop reads slot 51. Swapping either row in the data
        /// changes only the property bound to that slot.
        /// </summary>
        public Lang scene_ho2_name { get => _rows[149]; }
        public Lang scene_ho2_desc { get => _rows[150]; }
        public Lang key { get => _rows[151]; }
        public Lang mammoth { get => _rows[152]; }
        public Lang lobster { get => _rows[153]; }
        public Lang broccoli { get => _rows[154]; }
        public Lang horseshoe { get => _rows[155]; }
        public Lang bowling_pin01 { get => _rows[156]; }
        public Lang boxing_gloves { get => _rows[157]; }
        public Lang mannequin { get => _rows[158]; }
        public Lang seven { get => _rows[159]; }
        public Lang iron { get => _rows[160]; }
        public Lang leopard { get => _rows[161]; }
        /// <summary>
        /// Rows 203 through 253, 51 slots, lie between the third and fourth scene pairs.
        /// </summary>
        public Lang burger { get => _rows[162]; }
        public Lang bug { get => _rows[163]; }
        public Lang button { get => _rows[164]; }
        public Lang baguette { get => _rows[165]; }
        public Lang dragonfy { get => _rows[166]; }
        public Lang shoe { get => _rows[167]; }
        public Lang megaphone { get => _rows[168]; }
        public Lang scorpion { get => _rows[169]; }
        public Lang pumpkin { get => _rows[170]; }
        public Lang peacock { get => _rows[171]; }
        public Lang razor { get => _rows[172]; }
        public Lang valve { get => _rows[173]; }
        public Lang dove { get => _rows[174]; }
        public Lang microphone { get => _rows[175]; }
        public Lang turtle01 { get => _rows[176]; }
        public Lang witch_hat { get => _rows[177]; }
        public Lang accordion { get => _rows[178]; }
        public Lang measuring_tape { get => _rows[179]; }
        public Lang spoon { get => _rows[180]; }
        public Lang wine { get => _rows[181]; }
        public Lang pear { get => _rows[182]; }
        public Lang heart01 { get => _rows[183]; }
        public Lang baby_crib { get => _rows[184]; }
        /// <summary>
        /// smoking_pipe01 at 185 and smoking_pipe02 at 228 are two further rows beside smoking_pipe
        /// at 62. The suffix number does not predict the slot.
        /// </summary>
        public Lang smoking_pipe01 { get => _rows[185]; }
        public Lang trowel { get => _rows[186]; }
        public Lang snail01 { get => _rows[187]; }
        public Lang lollipop01 { get => _rows[188]; }
        public Lang dice { get => _rows[189]; }
        public Lang police_helmet { get => _rows[190]; }
        public Lang paper_plane { get => _rows[191]; }
        public Lang candelabrum01 { get => _rows[192]; }
        public Lang seashell { get => _rows[193]; }
        public Lang hammer01 { get => _rows[194]; }
        public Lang hourglass { get => _rows[195]; }
        public Lang tennis_ball { get => _rows[196]; }
        public Lang wallClock { get => _rows[197]; }
        public Lang egg { get => _rows[198]; }
        public Lang rubiks_cube { get => _rows[199]; }
        public Lang bow_tie01 { get => _rows[200]; }
        public Lang scene_ho3_name { get => _rows[201]; }
        public Lang scene_ho3_desc { get => _rows[202]; }
        public Lang comb { get => _rows[203]; }
        public Lang ice_skates { get => _rows[204]; }
        public Lang mice { get => _rows[205]; }
        public Lang camel { get => _rows[206]; }
        public Lang toothbrash { get => _rows[207]; }
        public Lang chili_pepper { get => _rows[208]; }
        public Lang gift_box { get => _rows[209]; }
        public Lang paintBrush { get => _rows[210]; }
        public Lang axe01 { get => _rows[211]; }
        public Lang pazzle_peace { get => _rows[212]; }
        public Lang arrow01 { get => _rows[213]; }
        public Lang wrench { get => _rows[214]; }
        /// <summary>
        /// Rows 256 through 307, 53 slots, lie between the fourth and fifth scene pairs.
        /// </summary>
        public Lang pyramide { get => _rows[215]; }
        public Lang skateboard { get => _rows[216]; }
        public Lang anchor01 { get => _rows[217]; }
        public Lang bird_cage { get => _rows[218]; }
        public Lang corkscrew { get => _rows[219]; }
        public Lang helmet { get => _rows[220]; }
        public Lang dynamite { get => _rows[221]; }
        public Lang extinguisher { get => _rows[222]; }
        public Lang pawn { get => _rows[223]; }
        public Lang mouse_trap { get => _rows[224]; }
        public Lang rainbow_1 { get => _rows[225]; }
        public Lang tomatoe { get => _rows[226]; }
        public Lang ant { get => _rows[227]; }
        public Lang smoking_pipe02 { get => _rows[228]; }
        public Lang old_shoe { get => _rows[229]; }
        public Lang fossil { get => _rows[230]; }
        public Lang spider01 { get => _rows[231]; }
        public Lang compass { get => _rows[232]; }
        public Lang old_camera { get => _rows[233]; }
        public Lang calculator { get => _rows[234]; }
        public Lang oar { get => _rows[235]; }
        public Lang head { get => _rows[236]; }
        public Lang bug01 { get => _rows[237]; }
        public Lang flamingo { get => _rows[238]; }
        public Lang cat { get => _rows[239]; }
        public Lang mortar { get => _rows[240]; }
        public Lang mattress { get => _rows[241]; }
        public Lang sunglass { get => _rows[242]; }
        public Lang handcuffs { get => _rows[243]; }
        public Lang rope { get => _rows[244]; }
        public Lang harp { get => _rows[245]; }
        /// <summary>
        /// dragonfy at 166 and dragonfy01 at 246 are bound by position only. A text edit that keeps
        /// the order leaves both properties correct.
        /// </summary>
        public Lang dragonfy01 { get => _rows[246]; }
        public Lang bicycle { get => _rows[247]; }
        public Lang seahorse { get => _rows[248]; }
        public Lang lizard { get => _rows[249]; }
        public Lang garlic { get => _rows[250]; }
        public Lang mushroom01 { get => _rows[251]; }
        public Lang water_sign { get => _rows[252]; }
        public Lang key01 { get => _rows[253]; }
        public Lang scene_ho4_name { get => _rows[254]; }
        public Lang scene_ho4_desc { get => _rows[255]; }
        public Lang carrot { get => _rows[256]; }
        public Lang bell01 { get => _rows[257]; }
        public Lang thermometer { get => _rows[258]; }
        public Lang cheese { get => _rows[259]; }
        public Lang eggplant { get => _rows[260]; }
        public Lang icecream { get => _rows[261]; }
        public Lang snail02 { get => _rows[262]; }
        public Lang hourglass01 { get => _rows[263]; }
        public Lang kettlebell { get => _rows[264]; }
        public Lang ship { get => _rows[265]; }
        public Lang pinecone { get => _rows[266]; }
        public Lang dice01 { get => _rows[267]; }
        public Lang dove01 { get => _rows[268]; }
        /// <summary>
        /// Rows 310 through 362, 53 slots, lie between the fifth and sixth scene pairs.
        /// </summary>
        public Lang leopard01 { get => _rows[269]; }
        public Lang horseshoe01 { get => _rows[270]; }
        public Lang disco_ball { get => _rows[271]; }
        public Lang binocular { get => _rows[272]; }
        public Lang egg01 { get => _rows[273]; }
        public Lang paint_brush { get => _rows[274]; }
        public Lang bee { get => _rows[275]; }
        public Lang shuttlecock { get => _rows[276]; }
        public Lang scarf { get => _rows[277]; }
        public Lang toothbrash01 { get => _rows[278]; }
        public Lang bicycle_trumpet { get => _rows[279]; }
        public Lang arrow_bow { get => _rows[280]; }
        public Lang motorbike_goggles { get => _rows[281]; }
        public Lang crossbow { get => _rows[282]; }
        public Lang beattle { get => _rows[283]; }
        public Lang comb01 { get => _rows[284]; }
        public Lang acorn { get => _rows[285]; }
        public Lang baseball_bat { get => _rows[286]; }
        public Lang vhs_tape { get => _rows[287]; }
        public Lang wooden_spoon { get => _rows[288]; }
        public Lang star { get => _rows[289]; }
        public Lang scorpion01 { get => _rows[290]; }
        public Lang screwdriver { get => _rows[291]; }
        public Lang gavel { get => _rows[292]; }
        public Lang guitar { get => _rows[293]; }
        public Lang steelJug { get => _rows[294]; }
        public Lang saxophone01 { get => _rows[295]; }
        public Lang ladder01 { get => _rows[296]; }
        public Lang origami_camel { get => _rows[297]; }
        public Lang mouse01 { get => _rows[298]; }
        public Lang razor01 { get => _rows[299]; }
        public Lang fossil01 { get => _rows[300]; }
        public Lang wrench01 { get => _rows[301]; }
        public Lang pretzel { get => _rows[302]; }
        public Lang fleurdelis { get => _rows[303]; }
        public Lang footprint { get => _rows[304]; }
        /// <summary>
        /// puzzle_piece at 305 and pazzle_peace at 212 are different properties reading different
        /// slots.
        /// </summary>
        public Lang puzzle_piece { get => _rows[305]; }
        public Lang question { get => _rows[306]; }
        public Lang scissors { get => _rows[307]; }
        public Lang scene_ho5_name { get => _rows[308]; }
        public Lang scene_ho5_desc { get => _rows[309]; }
        public Lang harp01 { get => _rows[310]; }
        public Lang clock { get => _rows[311]; }
        public Lang letterb { get => _rows[312]; }
        public Lang train { get => _rows[313]; }
        public Lang crown { get => _rows[314]; }
        public Lang horseshoe02 { get => _rows[315]; }
        public Lang towel { get => _rows[316]; }
        public Lang paper_swan { get => _rows[317]; }
        public Lang umbrella { get => _rows[318]; }
        public Lang turtle02 { get => _rows[319]; }
        public Lang popcorn { get => _rows[320]; }
        public Lang seashell01 { get => _rows[321]; }
        public Lang waffle { get => _rows[322]; }
        public Lang camel01 { get => _rows[323]; }
        /// <summary>
        /// Rows 365 through 414, 50 slots, lie between the sixth and seventh scene pairs.
        /// </summary>
        public Lang extinguisher01 { get => _rows[324]; }
        public Lang vodoo { get => _rows[325]; }
        public Lang chinese_hat { get => _rows[326]; }
        public Lang judge_wig { get => _rows[327]; }
        public Lang boomerang { get => _rows[328]; }
        public Lang horse { get => _rows[329]; }
        public Lang tie { get => _rows[330]; }
        public Lang garden_gnome { get => _rows[331]; }
        public Lang mannequin01 { get => _rows[332]; }
        public Lang axe02 { get => _rows[333]; }
        public Lang pretzel01 { get => _rows[334]; }
        public Lang pineapple { get => _rows[335]; }
        public Lang taco { get => _rows[336]; }
        public Lang pomegranate { get => _rows[337]; }
        public Lang airplane { get => _rows[338]; }
        public Lang avocado { get => _rows[339]; }
        public Lang dream_catcher { get => _rows[340]; }
        public Lang hand_print { get => _rows[341]; }
        public Lang washboard { get => _rows[342]; }
        public Lang valve01 { get => _rows[343]; }
        public Lang radio { get => _rows[344]; }
        public Lang desk_bell01 { get => _rows[345]; }
        public Lang sword { get => _rows[346]; }
        public Lang pumpkin01 { get => _rows[347]; }
        public Lang traffic_light01 { get => _rows[348]; }
        public Lang iron01 { get => _rows[349]; }
        public Lang feather { get => _rows[350]; }
        public Lang grape { get => _rows[351]; }
        public Lang paw { get => _rows[352]; }
        public Lang scooter { get => _rows[353]; }
        public Lang star01 { get => _rows[354]; }
        public Lang dumbbell { get => _rows[355]; }
        public Lang rope01 { get => _rows[356]; }
        public Lang piggy_bank { get => _rows[357]; }
        /// <summary>
        /// anchor02 is the third anchor row, after anchor at 94 and anchor01 at 217. Each is
        /// reached only through its own slot.
        /// </summary>
        public Lang anchor02 { get => _rows[358]; }
        public Lang frog01 { get => _rows[359]; }
        public Lang ladybag { get => _rows[360]; }
        public Lang hockey_stick { get => _rows[361]; }
        public Lang baseball_bat01 { get => _rows[362]; }
        public Lang scene_ho6_name { get => _rows[363]; }
        public Lang scene_ho6_desc { get => _rows[364]; }
        public Lang pretzel02 { get => _rows[365]; }
        public Lang monkey { get => _rows[366]; }
        public Lang ring { get => _rows[367]; }
        public Lang vinyl { get => _rows[368]; }
        public Lang bowling_pin02 { get => _rows[369]; }
        public Lang snake { get => _rows[370]; }
        public Lang whip { get => _rows[371]; }
        public Lang musket { get => _rows[372]; }
        public Lang watermelon { get => _rows[373]; }
        public Lang watering_can { get => _rows[374]; }
        public Lang cannon { get => _rows[375]; }
        /// <summary>
        /// After this last scene pair only 11 rows remain, slots 417 through 427.
        /// </summary>
        public Lang cellphone { get => _rows[376]; }
        public Lang spyglass01 { get => _rows[377]; }
        public Lang bull_skull { get => _rows[378]; }
        public Lang knife { get => _rows[379]; }
        public Lang bone01 { get => _rows[380]; }
        public Lang helmet01 { get => _rows[381]; }
        public Lang acorn01 { get => _rows[382]; }
        public Lang camera { get => _rows[383]; }
        public Lang crow { get => _rows[384]; }
        public Lang raccoon { get => _rows[385]; }
        public Lang shark { get => _rows[386]; }
        public Lang giraffe01 { get => _rows[387]; }
        public Lang shovel01 { get => _rows[388]; }
        public Lang tricycle { get => _rows[389]; }
        public Lang metronome { get => _rows[390]; }
        public Lang crown01 { get => _rows[391]; }
        public Lang toy_soldier { get => _rows[392]; }
        public Lang unicorn_horn { get => _rows[393]; }
        public Lang mask { get => _rows[394]; }
        public Lang shield { get => _rows[395]; }
        public Lang birdhouse { get => _rows[396]; }
        public Lang rose { get => _rows[397]; }
        public Lang tuning_fork { get => _rows[398]; }
        public Lang pencil { get => _rows[399]; }
        public Lang envelope { get => _rows[400]; }
        public Lang ballerina { get => _rows[401]; }
        public Lang garlic01 { get => _rows[402]; }
        public Lang old_shoe01 { get => _rows[403]; }
        public Lang flag { get => _rows[404]; }
        public Lang spoon01 { get => _rows[405]; }
        public Lang feather01 { get => _rows[406]; }
        public Lang horse01 { get => _rows[407]; }
        public Lang security_cam { get => _rows[408]; }
        public Lang harp02 { get => _rows[409]; }
        public Lang shuricen { get => _rows[410]; }
        public Lang pirate_hat { get => _rows[411]; }
        public Lang fishbone { get => _rows[412]; }
        public Lang yin_yang { get => _rows[413]; }
        public Lang snowflake01 { get => _rows[414]; }
        public Lang scene_ho7_name { get => _rows[415]; }
        public Lang scene_ho7_desc { get => _rows[416]; }
        public Lang crescent { get => _rows[417]; }
        public Lang wrench02 { get => _rows[418]; }
        public Lang bag { get => _rows[419]; }
        public Lang key02 { get => _rows[420]; }
        public Lang camel02 { get => _rows[421]; }
        public Lang briefcase { get => _rows[422]; }
        public Lang measuring_tape01 { get => _rows[423]; }
        /// <summary>
        /// in_yan, slot 424, and yin_yang, slot 413, are separate properties reading separate rows.
        /// </summary>
        public Lang in_yan { get => _rows[424]; }
        public Lang book { get => _rows[425]; }
        public Lang dog { get => _rows[426]; }
        /// <summary>
        /// razor_blade reads the highest slot, 427, so every property works only when Length is at
        /// least 428. Rows past 427 are still reachable through the int indexer, the id indexer and
        /// ToArray, but have no named property.
        /// </summary>
        public Lang razor_blade { get => _rows[427]; }
    }
}
