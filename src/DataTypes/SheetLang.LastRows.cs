/*
 * Exposes the language sheet's rows 1232 to 1509 as named read-only properties, each indexing the
 * shared _rows array with a fixed constant. A nested enumerator lets foreach walk the same array.
 * Nothing is copied or cached: every property read and every enumerator step looks up the array
 * afresh, so both always see whatever array the sheet currently holds. Row order matters beyond
 * this class, because where Data.lang lists these rows in this order with ids equal to these
 * names, Builders.LevelObjects picks a level's objects by their position next to a scene's name
 * and description.
 */
using System.Collections;
using UnityEngine;
using DataTypes;

namespace DataTypes {
    public partial class SheetLang : IEnumerable {
		/// <summary>
		/// The numeric suffix in these puzzle_5_word names is not an index. The suffixes skip (522,
		/// 530, 536 …), while the rows run from 1232 to 1288 with no gaps. Building a name from a
		/// number only finds a word for the suffixes listed here.
		/// </summary>
		public DataTypes.Lang puzzle_5_word_522 {
         		get {
         			// Indexes the array with a fixed constant and no bounds check, so an array of
         			// 1232 rows or fewer makes this getter throw IndexOutOfRangeException on every
         			// read, not when the sheet is built. There is no setter, so the row a name
         			// points to can't be changed through these properties.
         			return _rows[1232];
         		}
         	}
		/// <summary>
		/// The row number is the word's place in this list and is not derived from its suffix: 522
		/// sits at 1232 and 530 at 1233, while 1232 + (530 - 522) = 1240 would land on
		/// puzzle_5_word_555.
		/// </summary>
		public DataTypes.Lang puzzle_5_word_530 {
         		get {
         			return _rows[1233];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_536 {
         		get {
         			return _rows[1234];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_538 {
         		get {
         			return _rows[1235];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_541 {
         		get {
         			return _rows[1236];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_544 {
         		get {
         			return _rows[1237];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_545 {
         		get {
         			return _rows[1238];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_548 {
         		get {
         			return _rows[1239];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_555 {
         		get {
         			return _rows[1240];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_558 {
         		get {
         			return _rows[1241];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_561 {
         		get {
         			return _rows[1242];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_572 {
         		get {
         			return _rows[1243];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_573 {
         		get {
         			return _rows[1244];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_581 {
         		get {
         			return _rows[1245];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_582 {
         		get {
         			return _rows[1246];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_585 {
         		get {
         			return _rows[1247];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_589 {
         		get {
         			return _rows[1248];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_591 {
         		get {
         			return _rows[1249];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_597 {
         		get {
         			return _rows[1250];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_599 {
         		get {
         			return _rows[1251];
         		}
         	}
		/// <summary>
		/// Suffixes 600, 601 and 602 fall on neighbouring rows 1252 to 1254, but 599 is at 1251 and
		/// 606 at 1255, so no single offset maps suffix to row across the list.
		/// </summary>
		public DataTypes.Lang puzzle_5_word_600 {
         		get {
         			return _rows[1252];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_601 {
         		get {
         			return _rows[1253];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_602 {
         		get {
         			return _rows[1254];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_606 {
         		get {
         			return _rows[1255];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_612 {
         		get {
         			return _rows[1256];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_613 {
         		get {
         			return _rows[1257];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_616 {
         		get {
         			return _rows[1258];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_620 {
         		get {
         			return _rows[1259];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_630 {
         		get {
         			return _rows[1260];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_632 {
         		get {
         			return _rows[1261];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_633 {
         		get {
         			return _rows[1262];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_634 {
         		get {
         			return _rows[1263];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_636 {
         		get {
         			return _rows[1264];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_639 {
         		get {
         			return _rows[1265];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_647 {
         		get {
         			return _rows[1266];
         		}
         	}
		/// <summary>
		/// The suffix gap from 647 to 674 still advances the row by only one, from 1266 to 1267.
		/// </summary>
		public DataTypes.Lang puzzle_5_word_674 {
         		get {
         			return _rows[1267];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_680 {
         		get {
         			return _rows[1268];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_681 {
         		get {
         			return _rows[1269];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_684 {
         		get {
         			return _rows[1270];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_689 {
         		get {
         			return _rows[1271];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_691 {
         		get {
         			return _rows[1272];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_692 {
         		get {
         			return _rows[1273];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_695 {
         		get {
         			return _rows[1274];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_702 {
         		get {
         			return _rows[1275];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_703 {
         		get {
         			return _rows[1276];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_705 {
         		get {
         			return _rows[1277];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_707 {
         		get {
         			return _rows[1278];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_708 {
         		get {
         			return _rows[1279];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_710 {
         		get {
         			return _rows[1280];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_711 {
         		get {
         			return _rows[1281];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_712 {
         		get {
         			return _rows[1282];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_715 {
         		get {
         			return _rows[1283];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_721 {
         		get {
         			return _rows[1284];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_722 {
         		get {
         			return _rows[1285];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_723 {
         		get {
         			return _rows[1286];
         		}
         	}
		public DataTypes.Lang puzzle_5_word_731 {
         		get {
         			return _rows[1287];
         		}
         	}
		/// <summary>
		/// This is the last of the 57 word rows, 1232 to 1288. Builders.IsObject rejects every key
		/// starting with puzzle other than puzzle_piece, so the backward walk in LevelObjects from
		/// scene_ho14_name stops on this row at once and collects nothing.
		/// </summary>
		public DataTypes.Lang puzzle_5_word_734 {
         		get {
         			return _rows[1288];
         		}
         	}
		/// <summary>
		/// Scene name and description sit as a pair at 1289 and 1290, directly before that scene's
		/// item names. Scene ho15 repeats the pattern at 1490 and 1491.
		/// </summary>
		public DataTypes.Lang scene_ho14_name {
         		// LevelObjects finds this row by the key built from scene_, the scene id and
         		// _name, and uses only its position, not its text.
         		get {
         			return _rows[1289];
         		}
         	}
		public DataTypes.Lang scene_ho14_desc {
         		// The forward walk in LevelObjects starts one past this key, at 1291, so the items
         		// have to follow the description rather than the name.
         		get {
         			return _rows[1290];
         		}
         	}
		/// <summary>
		/// Item entries from here to sparrow (rows 1291 to 1489) are keyed by the item's name,
		/// including any numeric suffix such as 03 or 02. A differently suffixed variant is a
		/// distinct row with its own text.
		/// </summary>
		public DataTypes.Lang thermometer03 {
         		// This is the first item row. Traced through LevelObjects for ho14: nothing counts
         		// before the name, so the forward walk takes 1291 to 1489 and stops at
         		// scene_ho15_name, 199 objects in all. BuildLevel then puts thermometer03 at i 0,
         		// position (-800, -300), with a thermometer03_shadow beside it.
         		get {
         			return _rows[1291];
         		}
         	}
		public DataTypes.Lang spaghetti {
         		get {
         			return _rows[1292];
         		}
         	}
		public DataTypes.Lang cook_cap02 {
         		get {
         			return _rows[1293];
         		}
         	}
		public DataTypes.Lang chameleon {
         		get {
         			return _rows[1294];
         		}
         	}
		public DataTypes.Lang shish_kebab {
         		get {
         			return _rows[1295];
         		}
         	}
		public DataTypes.Lang french_fries {
         		get {
         			return _rows[1296];
         		}
         	}
		public DataTypes.Lang cherries {
         		get {
         			return _rows[1297];
         		}
         	}
		public DataTypes.Lang golden_fish {
         		get {
         			return _rows[1298];
         		}
         	}
		public DataTypes.Lang orange {
         		get {
         			return _rows[1299];
         		}
         	}
		public DataTypes.Lang wheat {
         		get {
         			return _rows[1300];
         		}
         	}
		public DataTypes.Lang pineapple04 {
         		get {
         			return _rows[1301];
         		}
         	}
		public DataTypes.Lang whip01 {
         		get {
         			return _rows[1302];
         		}
         	}
		public DataTypes.Lang toy_car {
         		get {
         			return _rows[1303];
         		}
         	}
		public DataTypes.Lang ship01 {
         		get {
         			return _rows[1304];
         		}
         	}
		public DataTypes.Lang pear01 {
         		get {
         			return _rows[1305];
         		}
         	}
		public DataTypes.Lang nuts {
         		get {
         			return _rows[1306];
         		}
         	}
		public DataTypes.Lang keyboard {
         		get {
         			return _rows[1307];
         		}
         	}
		public DataTypes.Lang gemstones {
         		get {
         			return _rows[1308];
         		}
         	}
		public DataTypes.Lang buddah {
         		get {
         			return _rows[1309];
         		}
         	}
		public DataTypes.Lang mask03 {
         		get {
         			return _rows[1310];
         		}
         	}
		public DataTypes.Lang strawhat01 {
         		get {
         			return _rows[1311];
         		}
         	}
		public DataTypes.Lang banana01 {
         		get {
         			return _rows[1312];
         		}
         	}
		public DataTypes.Lang lips01 {
         		get {
         			return _rows[1313];
         		}
         	}
		public DataTypes.Lang soap {
         		get {
         			return _rows[1314];
         		}
         	}
		/// <summary>
		/// Short keys such as five count as objects like any other, since IsObject looks only at
		/// the prefixes scene_, puzzle, tutorial and desc.
		/// </summary>
		public DataTypes.Lang five {
         		get {
         			return _rows[1315];
         		}
         	}
		public DataTypes.Lang anchor04 {
         		get {
         			return _rows[1316];
         		}
         	}
		public DataTypes.Lang air_horn01 {
         		get {
         			return _rows[1317];
         		}
         	}
		public DataTypes.Lang bag01 {
         		get {
         			return _rows[1318];
         		}
         	}
		public DataTypes.Lang mug01 {
         		get {
         			return _rows[1319];
         		}
         	}
		public DataTypes.Lang camera02 {
         		get {
         			return _rows[1320];
         		}
         	}
		public DataTypes.Lang coins {
         		get {
         			return _rows[1321];
         		}
         	}
		public DataTypes.Lang crowbar01 {
         		get {
         			return _rows[1322];
         		}
         	}
		public DataTypes.Lang crown03 {
         		get {
         			return _rows[1323];
         		}
         	}
		public DataTypes.Lang slippers {
         		get {
         			return _rows[1324];
         		}
         	}
		public DataTypes.Lang scroll {
         		get {
         			return _rows[1325];
         		}
         	}
		/// <summary>
		/// Row 1326 is item 35 of the block, since 1326 - 1291 = 35. In ho14, BuildLevel puts it at
		/// x -800 + 5 * 180 = 100 and y -300 + 3 * 160 = 180, with no shadow because 35 is not a
		/// multiple of 4. In ho15's reversed list the same row is i 1489 - 1326 = 163.
		/// </summary>
		public DataTypes.Lang tiger {
         		get {
         			return _rows[1326];
         		}
         	}
		public DataTypes.Lang toothpaste {
         		get {
         			return _rows[1327];
         		}
         	}
		public DataTypes.Lang calculator01 {
         		get {
         			return _rows[1328];
         		}
         	}
		public DataTypes.Lang compact_disk {
         		get {
         			return _rows[1329];
         		}
         	}
		public DataTypes.Lang hand_pump01 {
         		get {
         			return _rows[1330];
         		}
         	}
		public DataTypes.Lang monkey02 {
         		get {
         			return _rows[1331];
         		}
         	}
		public DataTypes.Lang life_buoy01 {
         		get {
         			return _rows[1332];
         		}
         	}
		public DataTypes.Lang owl03 {
         		get {
         			return _rows[1333];
         		}
         	}
		public DataTypes.Lang leaf {
         		get {
         			return _rows[1334];
         		}
         	}
		public DataTypes.Lang plastic_card {
         		get {
         			return _rows[1335];
         		}
         	}
		public DataTypes.Lang duck03 {
         		get {
         			return _rows[1336];
         		}
         	}
		public DataTypes.Lang eifel_tower01 {
         		get {
         			return _rows[1337];
         		}
         	}
		public DataTypes.Lang hammer05 {
         		get {
         			return _rows[1338];
         		}
         	}
		public DataTypes.Lang backpack {
         		get {
         			return _rows[1339];
         		}
         	}
		public DataTypes.Lang spring02 {
         		get {
         			return _rows[1340];
         		}
         	}
		public DataTypes.Lang horseshoe06 {
         		get {
         			return _rows[1341];
         		}
         	}
		public DataTypes.Lang snowman02 {
         		get {
         			return _rows[1342];
         		}
         	}
		/// <summary>
		/// Row 1343 is item 52 of ho14: x -800 + 2 * 180 = -440 and y -300 + 5 * 160 = 500, and
		/// since 52 is a multiple of 4 it also gets cat06_shadow at (-430, 490).
		/// </summary>
		public DataTypes.Lang cat06 {
         		get {
         			return _rows[1343];
         		}
         	}
		public DataTypes.Lang nail {
         		get {
         			return _rows[1344];
         		}
         	}
		public DataTypes.Lang snail06 {
         		get {
         			return _rows[1345];
         		}
         	}
		public DataTypes.Lang mouse04 {
         		get {
         			return _rows[1346];
         		}
         	}
		public DataTypes.Lang glasses02 {
         		get {
         			return _rows[1347];
         		}
         	}
		public DataTypes.Lang frying_pan01 {
         		get {
         			return _rows[1348];
         		}
         	}
		public DataTypes.Lang disco_ball01 {
         		get {
         			return _rows[1349];
         		}
         	}
		public DataTypes.Lang button01 {
         		get {
         			return _rows[1350];
         		}
         	}
		public DataTypes.Lang abacus {
         		get {
         			return _rows[1351];
         		}
         	}
		public DataTypes.Lang typewriter01 {
         		get {
         			return _rows[1352];
         		}
         	}
		public DataTypes.Lang vodoo03 {
         		get {
         			return _rows[1353];
         		}
         	}
		public DataTypes.Lang tuna_fish {
         		get {
         			return _rows[1354];
         		}
         	}
		public DataTypes.Lang elephant01 {
         		get {
         			return _rows[1355];
         		}
         	}
		public DataTypes.Lang wind_rose01 {
         		get {
         			return _rows[1356];
         		}
         	}
		public DataTypes.Lang teddy_bear {
         		get {
         			return _rows[1357];
         		}
         	}
		public DataTypes.Lang measuring_tape03 {
         		get {
         			return _rows[1358];
         		}
         	}
		public DataTypes.Lang hotdog02 {
         		get {
         			return _rows[1359];
         		}
         	}
		public DataTypes.Lang gong {
         		get {
         			return _rows[1360];
         		}
         	}
		public DataTypes.Lang vase {
         		get {
         			return _rows[1361];
         		}
         	}
		public DataTypes.Lang rolling_pin01 {
         		get {
         			return _rows[1362];
         		}
         	}
		public DataTypes.Lang scorpion04 {
         		get {
         			return _rows[1363];
         		}
         	}
		public DataTypes.Lang glove02 {
         		get {
         			return _rows[1364];
         		}
         	}
		public DataTypes.Lang hair_comb {
         		get {
         			return _rows[1365];
         		}
         	}
		public DataTypes.Lang flashlight03 {
         		get {
         			return _rows[1366];
         		}
         	}
		public DataTypes.Lang fishbone01 {
         		get {
         			return _rows[1367];
         		}
         	}
		public DataTypes.Lang dart {
         		get {
         			return _rows[1368];
         		}
         	}
		public DataTypes.Lang olive {
         		get {
         			return _rows[1369];
         		}
         	}
		public DataTypes.Lang wig {
         		get {
         			return _rows[1370];
         		}
         	}
		public DataTypes.Lang arrow06 {
         		get {
         			return _rows[1371];
         		}
         	}
		public DataTypes.Lang seashell07 {
         		get {
         			return _rows[1372];
         		}
         	}
		public DataTypes.Lang trowel02 {
         		get {
         			return _rows[1373];
         		}
         	}
		public DataTypes.Lang wrench04 {
         		get {
         			return _rows[1374];
         		}
         	}
		public DataTypes.Lang stethoscope01 {
         		get {
         			return _rows[1375];
         		}
         	}
		public DataTypes.Lang rainbow01 {
         		get {
         			return _rows[1376];
         		}
         	}
		/// <summary>
		/// Row 1377 is item 86 of ho14: x -800 + 6 * 180 = 280 and y -300 + 8 * 160 = 980, with no
		/// shadow since 86 leaves 2 when divided by 4.
		/// </summary>
		public DataTypes.Lang money_bag01 {
         		get {
         			return _rows[1377];
         		}
         	}
		public DataTypes.Lang whistle04 {
         		get {
         			return _rows[1378];
         		}
         	}
		public DataTypes.Lang eye_of_ra01 {
         		get {
         			return _rows[1379];
         		}
         	}
		public DataTypes.Lang fried_egg {
         		get {
         			return _rows[1380];
         		}
         	}
		public DataTypes.Lang chamomile02 {
         		get {
         			return _rows[1381];
         		}
         	}
		public DataTypes.Lang cup_of_tea01 {
         		get {
         			return _rows[1382];
         		}
         	}
		public DataTypes.Lang barcode01 {
         		get {
         			return _rows[1383];
         		}
         	}
		public DataTypes.Lang mannequin04 {
         		get {
         			return _rows[1384];
         		}
         	}
		public DataTypes.Lang donut01 {
         		get {
         			return _rows[1385];
         		}
         	}
		public DataTypes.Lang origami_camel01 {
         		get {
         			return _rows[1386];
         		}
         	}
		public DataTypes.Lang italy_flag02 {
         		get {
         			return _rows[1387];
         		}
         	}
		public DataTypes.Lang dice03 {
         		get {
         			return _rows[1388];
         		}
         	}
		public DataTypes.Lang footprint02 {
         		get {
         			return _rows[1389];
         		}
         	}
		public DataTypes.Lang cellphone02 {
         		get {
         			return _rows[1390];
         		}
         	}
		public DataTypes.Lang carrot02 {
         		get {
         			return _rows[1391];
         		}
         	}
		public DataTypes.Lang wallet02 {
         		get {
         			return _rows[1392];
         		}
         	}
		public DataTypes.Lang hand_grip {
         		get {
         			return _rows[1393];
         		}
         	}
		public DataTypes.Lang grape04 {
         		get {
         			return _rows[1394];
         		}
         	}
		public DataTypes.Lang santas_hat {
         		get {
         			return _rows[1395];
         		}
         	}
		public DataTypes.Lang weathercock {
         		get {
         			return _rows[1396];
         		}
         	}
		public DataTypes.Lang olives {
         		get {
         			return _rows[1397];
         		}
         	}
		public DataTypes.Lang raccoon03 {
         		get {
         			return _rows[1398];
         		}
         	}
		/// <summary>
		/// rolling_pin01 at 1362 and rolling_pin02 here are separate rows and become two objects in
		/// LevelObjects, since its duplicate check compares whole keys.
		/// </summary>
		public DataTypes.Lang rolling_pin02 {
         		get {
         			return _rows[1399];
         		}
         	}
		public DataTypes.Lang pipe_wrench01 {
         		get {
         			return _rows[1400];
         		}
         	}
		public DataTypes.Lang old_shoe02 {
         		get {
         			return _rows[1401];
         		}
         	}
		public DataTypes.Lang knife03 {
         		get {
         			return _rows[1402];
         		}
         	}
		public DataTypes.Lang goggles {
         		get {
         			return _rows[1403];
         		}
         	}
		public DataTypes.Lang caterpillar {
         		get {
         			return _rows[1404];
         		}
         	}
		public DataTypes.Lang toy_soldier02 {
         		get {
         			return _rows[1405];
         		}
         	}
		public DataTypes.Lang whisk {
         		get {
         			return _rows[1406];
         		}
         	}
		public DataTypes.Lang umbrella04 {
         		get {
         			return _rows[1407];
         		}
         	}
		public DataTypes.Lang violin02 {
         		get {
         			return _rows[1408];
         		}
         	}
		public DataTypes.Lang pomegranate02 {
         		get {
         			return _rows[1409];
         		}
         	}
		public DataTypes.Lang pretzel04 {
         		get {
         			return _rows[1410];
         		}
         	}
		public DataTypes.Lang whip02 {
         		get {
         			return _rows[1411];
         		}
         	}
		public DataTypes.Lang wateringCan {
         		get {
         			return _rows[1412];
         		}
         	}
		public DataTypes.Lang duct_tape01 {
         		get {
         			return _rows[1413];
         		}
         	}
		public DataTypes.Lang chocolate {
         		get {
         			return _rows[1414];
         		}
         	}
		public DataTypes.Lang compass02 {
         		get {
         			return _rows[1415];
         		}
         	}
		public DataTypes.Lang drill01 {
         		get {
         			return _rows[1416];
         		}
         	}
		public DataTypes.Lang diskette01 {
         		get {
         			return _rows[1417];
         		}
         	}
		public DataTypes.Lang crescent03 {
         		get {
         			return _rows[1418];
         		}
         	}
		public DataTypes.Lang garden_gnome01 {
         		get {
         			return _rows[1419];
         		}
         	}
		/// <summary>
		/// beret1 carries a one-digit suffix, so a key built as beret01 matches no property here.
		/// </summary>
		public DataTypes.Lang beret1 {
         		get {
         			return _rows[1420];
         		}
         	}
		public DataTypes.Lang paper_knife {
         		get {
         			return _rows[1421];
         		}
         	}
		public DataTypes.Lang hedgehog01 {
         		get {
         			return _rows[1422];
         		}
         	}
		public DataTypes.Lang harp04 {
         		get {
         			return _rows[1423];
         		}
         	}
		public DataTypes.Lang wolf01 {
         		get {
         			return _rows[1424];
         		}
         	}
		/// <summary>
		/// haircomb (1425) and hair_comb (1365) are two separate rows. So are olive and olives,
		/// cherries and cherries01, and nail and nail01. Editing the text of one leaves the other
		/// unchanged.
		/// </summary>
		public DataTypes.Lang haircomb {
         		get {
         			return _rows[1425];
         		}
         	}
		public DataTypes.Lang basketball_hoop01 {
         		get {
         			return _rows[1426];
         		}
         	}
		public DataTypes.Lang trowel03 {
         		get {
         			return _rows[1427];
         		}
         	}
		public DataTypes.Lang toy_block {
         		get {
         			return _rows[1428];
         		}
         	}
		public DataTypes.Lang towel02 {
         		get {
         			return _rows[1429];
         		}
         	}
		public DataTypes.Lang baseball_ball01 {
         		get {
         			return _rows[1430];
         		}
         	}
		public DataTypes.Lang boomerang04 {
         		get {
         			return _rows[1431];
         		}
         	}
		public DataTypes.Lang chili_pepper03 {
         		get {
         			return _rows[1432];
         		}
         	}
		public DataTypes.Lang gavel02 {
         		get {
         			return _rows[1433];
         		}
         	}
		public DataTypes.Lang pen {
         		get {
         			return _rows[1434];
         		}
         	}
		public DataTypes.Lang vhs_tape01 {
         		get {
         			return _rows[1435];
         		}
         	}
		public DataTypes.Lang wooden_stamp01 {
         		get {
         			return _rows[1436];
         		}
         	}
		public DataTypes.Lang peapod03 {
         		get {
         			return _rows[1437];
         		}
         	}
		public DataTypes.Lang nail01 {
         		get {
         			return _rows[1438];
         		}
         	}
		public DataTypes.Lang mask04 {
         		get {
         			return _rows[1439];
         		}
         	}
		public DataTypes.Lang ladder02 {
         		get {
         			return _rows[1440];
         		}
         	}
		public DataTypes.Lang hanger01 {
         		get {
         			return _rows[1441];
         		}
         	}
		public DataTypes.Lang hand_print02 {
         		get {
         			return _rows[1442];
         		}
         	}
		public DataTypes.Lang mug02 {
         		get {
         			return _rows[1443];
         		}
         	}
		public DataTypes.Lang fleur_de_lis02 {
         		get {
         			return _rows[1444];
         		}
         	}
		public DataTypes.Lang corkscrew03 {
         		get {
         			return _rows[1445];
         		}
         	}
		public DataTypes.Lang chamomile03 {
         		get {
         			return _rows[1446];
         		}
         	}
		public DataTypes.Lang candelabrum04 {
         		get {
         			return _rows[1447];
         		}
         	}
		public DataTypes.Lang bullet02 {
         		get {
         			return _rows[1448];
         		}
         	}
		public DataTypes.Lang cookie01 {
         		get {
         			return _rows[1449];
         		}
         	}
		public DataTypes.Lang hammer06 {
         		get {
         			return _rows[1450];
         		}
         	}
		public DataTypes.Lang chisel {
         		get {
         			return _rows[1451];
         		}
         	}
		public DataTypes.Lang cork {
         		get {
         			return _rows[1452];
         		}
         	}
		public DataTypes.Lang eye {
         		get {
         			return _rows[1453];
         		}
         	}
		public DataTypes.Lang hook03 {
         		get {
         			return _rows[1454];
         		}
         	}
		public DataTypes.Lang seahorse01 {
         		get {
         			return _rows[1455];
         		}
         	}
		public DataTypes.Lang ladybug01 {
         		get {
         			return _rows[1456];
         		}
         	}
		public DataTypes.Lang moth01 {
         		get {
         			return _rows[1457];
         		}
         	}
		public DataTypes.Lang coffe_beans01 {
         		get {
         			return _rows[1458];
         		}
         	}
		public DataTypes.Lang tuning_fork03 {
         		get {
         			return _rows[1459];
         		}
         	}
		public DataTypes.Lang spider06 {
         		get {
         			return _rows[1460];
         		}
         	}
		public DataTypes.Lang snake03 {
         		get {
         			return _rows[1461];
         		}
         	}
		public DataTypes.Lang shuttlecock02 {
         		get {
         			return _rows[1462];
         		}
         	}
		public DataTypes.Lang seashell08 {
         		get {
         			return _rows[1463];
         		}
         	}
		public DataTypes.Lang key07 {
         		get {
         			return _rows[1464];
         		}
         	}
		public DataTypes.Lang scissors04 {
         		get {
         			return _rows[1465];
         		}
         	}
		public DataTypes.Lang screwdriver02 {
         		get {
         			return _rows[1466];
         		}
         	}
		public DataTypes.Lang seastar03 {
         		get {
         			return _rows[1467];
         		}
         	}
		public DataTypes.Lang plunger02 {
         		get {
         			return _rows[1468];
         		}
         	}
		public DataTypes.Lang smoking_pipe06 {
         		get {
         			return _rows[1469];
         		}
         	}
		public DataTypes.Lang note02 {
         		get {
         			return _rows[1470];
         		}
         	}
		public DataTypes.Lang hourglass02 {
         		get {
         			return _rows[1471];
         		}
         	}
		public DataTypes.Lang bass_clef {
         		get {
         			return _rows[1472];
         		}
         	}
		public DataTypes.Lang bat {
         		get {
         			return _rows[1473];
         		}
         	}
		public DataTypes.Lang brush {
         		get {
         			return _rows[1474];
         		}
         	}
		public DataTypes.Lang envelope03 {
         		get {
         			return _rows[1475];
         		}
         	}
		public DataTypes.Lang pickaxe {
         		get {
         			return _rows[1476];
         		}
         	}
		public DataTypes.Lang scorpion05 {
         		get {
         			return _rows[1477];
         		}
         	}
		public DataTypes.Lang fire01 {
         		get {
         			return _rows[1478];
         		}
         	}
		public DataTypes.Lang sun03 {
         		get {
         			return _rows[1479];
         		}
         	}
		public DataTypes.Lang snowflake05 {
         		get {
         			return _rows[1480];
         		}
         	}
		/// <summary>
		/// This key starts with pazzle, not puzzle, so IsObject accepts it and it stays in the ho14
		/// and ho15 item lists.
		/// </summary>
		public DataTypes.Lang pazzle_peace02 {
         		get {
         			return _rows[1481];
         		}
         	}
		public DataTypes.Lang crown04 {
         		get {
         			return _rows[1482];
         		}
         	}
		public DataTypes.Lang ship02 {
         		get {
         			return _rows[1483];
         		}
         	}
		public DataTypes.Lang lizard01 {
         		get {
         			return _rows[1484];
         		}
         	}
		public DataTypes.Lang parfume {
         		get {
         			return _rows[1485];
         		}
         	}
		public DataTypes.Lang cherries01 {
         		get {
         			return _rows[1486];
         		}
         	}
		public DataTypes.Lang match_stick {
         		get {
         			return _rows[1487];
         		}
         	}
		public DataTypes.Lang trumpet {
         		get {
         			return _rows[1488];
         		}
         	}
		/// <summary>
		/// This is the last item row. For ho15 the backward walk starts here and runs down to 1291,
		/// stopping at scene_ho14_desc, so ho15 gets the same 199 keys as ho14 in reverse order:
		/// sparrow first at (-800, -300), and thermometer03 last at i 198, which is x 640 and y
		/// 2740.
		/// </summary>
		public DataTypes.Lang sparrow {
         		get {
         			return _rows[1489];
         		}
         	}
		/// <summary>
		/// Its scene_ prefix ends the ho14 forward walk on this row.
		/// </summary>
		public DataTypes.Lang scene_ho15_name {
         		get {
         			return _rows[1490];
         		}
         	}
		/// <summary>
		/// Because ho15 finds objects before its name, its forward walk from 1492 never runs; were
		/// it to run, desc1 would stop it at once.
		/// </summary>
		public DataTypes.Lang scene_ho15_desc {
         		get {
         			return _rows[1491];
         		}
         	}
		/// <summary>
		/// desc1 to desc9 take nine consecutive rows, 1492 to 1500. Row 1501 after them already
		/// belongs to defaultplayer.
		/// </summary>
		public DataTypes.Lang desc1 {
         		// IsObject turns away every key starting with desc, so these rows end any walk
         		// that reaches them, and an item key given that prefix would be left out of level
         		// lists.
         		get {
         			return _rows[1492];
         		}
         	}
		public DataTypes.Lang desc2 {
         		get {
         			return _rows[1493];
         		}
         	}
		public DataTypes.Lang desc3 {
         		get {
         			return _rows[1494];
         		}
         	}
		public DataTypes.Lang desc4 {
         		get {
         			return _rows[1495];
         		}
         	}
		public DataTypes.Lang desc5 {
         		get {
         			return _rows[1496];
         		}
         	}
		public DataTypes.Lang desc6 {
         		get {
         			return _rows[1497];
         		}
         	}
		public DataTypes.Lang desc7 {
         		get {
         			return _rows[1498];
         		}
         	}
		public DataTypes.Lang desc8 {
         		get {
         			return _rows[1499];
         		}
         	}
		public DataTypes.Lang desc9 {
         		get {
         			return _rows[1500];
         		}
         	}
		/// <summary>
		/// This key has none of the excluded prefixes, so IsObject would accept it; it stays out of
		/// level lists only because the desc rows stand between it and scene_ho15_desc.
		/// </summary>
		public DataTypes.Lang defaultplayer {
         		get {
         			return _rows[1501];
         		}
         	}
		/// <summary>
		/// The purchase texts (restore, buy, error) occupy rows 1502 to 1504. The rate prompt and
		/// its three button labels occupy rows 1505 to 1509.
		/// </summary>
		public DataTypes.Lang restorepurchase {
         		// This is the same key that the shop's restore button in Builders passes to
         		// LocalizedString.Localize.
         		get {
         			return _rows[1502];
         		}
         	}
		/// <summary>
		/// In Builders, this key captions both the map's shopbutton and the shop's buynow button.
		/// </summary>
		public DataTypes.Lang buyfullversion {
         		get {
         			return _rows[1503];
         		}
         	}
		public DataTypes.Lang purchaseerror {
         		get {
         			return _rows[1504];
         		}
         	}
		public DataTypes.Lang rateus {
         		get {
         			return _rows[1505];
         		}
         	}
		public DataTypes.Lang rateustext {
         		get {
         			return _rows[1506];
         		}
         	}
		public DataTypes.Lang rateusok {
         		get {
         			return _rows[1507];
         		}
         	}
		public DataTypes.Lang rateusnothanks {
         		get {
         			return _rows[1508];
         		}
         	}
		/// <summary>
		/// rateuslater at 1509 is the highest index any property here reads, which is why the sheet
		/// needs at least 1510 rows.
		/// </summary>
		public DataTypes.Lang rateuslater {
         		get {
         			return _rows[1509];
         		}
         	}


        /// <summary>
        /// Walks _rows front to back and reads the owning sheet's field on every step. If the array
        /// is replaced during a walk, the later steps read the new one.
        /// </summary>
        private class SheetEnumerator : IEnumerator {
            /// <summary>
            /// Starts one before the first row, so Current is only valid after MoveNext has
            /// returned true. Reading it at -1 throws IndexOutOfRangeException.
            /// </summary>
            private int idx = -1;
            /// <summary>
            /// This is the sheet whose _rows every step reads. Only the reference is held, so
            /// making an enumerator copies no rows.
            /// </summary>
            private SheetLang t = null;
            public SheetEnumerator(SheetLang t) {
                // A null sheet is stored as given, and the first MoveNext then throws
                // NullReferenceException.
                this.t = t;
            }
            public bool MoveNext() {
                // Stops at the last index. For 1510 rows idx ends at 1509, and the next call
                // returns false without moving; repeated calls keep returning false. An empty
                // array gives false on the first call.
                if(idx < t._rows.Length - 1) {
                    // The bound comes from t._rows.Length on every call. If the array is swapped
                    // for a shorter one while idx is already past its end, the test fails and the
                    // walk simply ends.
                    idx++;
                    return true;
                } 
                return false;
            }

            /// <summary>
            /// Going back to -1 lets the same enumerator walk the rows again from the start.
            /// </summary>
            public void Reset() {
                idx = -1;
            }

            /// <summary>
            /// After MoveNext has returned false, idx stays on the last row, so Current keeps
            /// returning that row instead of throwing. After Reset it throws again until the next
            /// MoveNext.
            /// </summary>
            public object Current {
                // Returns the row object itself, so changes made through it show in the sheet.
                get { return t._rows[idx]; }
            }
        }
    }
}
