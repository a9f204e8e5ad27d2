/*
 * Builds, every frame, the Chinese text that the game's UI fields hold: opening and story
 * dialogue, battle and field help pages, item descriptions, bounty entries, quest prompts and NPC
 * replies. Start finds the PlayerData and OtherData objects once. Update then regenerates every
 * array and string from their current state: the player's Name, the float story progress Story,
 * the bounty codes on the Enemy component, and the NowItem and TalkNPC selectors, which this class
 * never sets itself. Story is matched by exact value to choose a dialogue block and by half-open
 * ranges to choose prompts. Most values that match no case leave the old string in place rather
 * than clearing it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds output fields plus two selector inputs; all it decides is which fixed text goes into which
/// field for the current game state.
/// </summary>
public class TalkStr : MonoBehaviour
{
    /// <summary>
    /// Start runs before the first Update, so PD and OD are set before any Get method dereferences
    /// them. If either lookup fails, every later GetComponent call on it throws.
    /// </summary>
    private void Start()
    {
        // GameObject.Find matches by name among active objects only, so PlayerData and OtherData
        // must be active when this component starts.
        this.PD = GameObject.Find("PlayerData");
        this.OD = GameObject.Find("OtherData");
        // Both counters start at zero each time the component starts; NowStr2 is not touched here
        // and keeps its serialized value.
        this.NowStr = 0;
        this.NowStrG = 0;
    }

    /// <summary>
    /// Order matters for one pair. GetStr fills Story1 to Story10 before GetStoryStr copies from
    /// them. When the OtherData TalkStr is this same component, that is what keeps the source
    /// arrays non-null on the first frame.
    /// </summary>
    private void Update()
    {
        // Rebuilding every frame allocates new arrays each time, but a changed PlayerData.Name
        // appears in all dialogue on the very next frame.
        this.GetStr();
        // NowItem is never assigned in this class; this call only turns its current value into
        // IDString.
        this.GetItemDetail();
        this.GetWantedStr();
        this.GetQuestStr();
        // Writes SMS and StoryM onto the TalkStr found on OtherData, not necessarily onto this
        // instance.
        this.GetStoryStr();
        this.GetTalkString();
    }

    /// <summary>
    /// Assigns fresh arrays to every dialogue and help field. Each entry is one screen of text.
    /// Dialogue entries put the speaker, a colon and a newline before the line, while narration
    /// entries have no speaker prefix. Entries spoken by or naming the player are built by
    /// concatenating PlayerData.Name, so PD must already be set.
    /// </summary>
    private void GetStr()
    {
        // Two entries: a parting line from the player, then a gunshot sound line.
        this.NGS = new string[]
        {
            "你:\n剩下的，就交给你了。。。",
            "砰！"
        };
        // Four consecutive lines from the god of life, who sends the player to be reborn in a
        // war-torn world.
        this.NGS2 = new string[]
        {
            "生命之神:\n哎呀，真是潇洒的离场，不过就这么解脱你不觉得太轻松了吗。",
            "生命之神:\n我想你自己应该也想为自己的行为赎罪吧。",
            "生命之神:\n我会将你转世到一个末世，那个地方将被战火肆虐，至于到了那里之后你该做些什么。",
            "生命之神:\n我想到时候你应该能够明白吧。"
        };
        // Story1, copied into SMS by GetStoryStr when Story is exactly 0. The bookshop old man
        // recounts the resource wars, and the player resolves to set out. Two entries use the
        // player's Name as the speaker.
        this.Story1 = new string[]
        {
            "书店老头:\n就是这样，因为环境的恶化导致全世界资源短缺，人们为了生存必须争夺资源，所以对他人发起了战争，但是战争也在急剧的消耗仅存不多的资源",
            "书店老头:\n最后在鲜血与仇恨中人们使用了自己的杀手锏，实验性大规模炸弹，为了终结自己的对手，炸弹被发射，而为了报复这种行为被害者又对加害者发射炸弹，被害者又变成了加害者",
            "书店老头:\n最后一次全面战争之后，最终人类连维持国家这样大型的集团都做不到了，因为资源和人口的不足，各国纷纷解体，一些小型国家解体时人口甚至只剩下了三位数，这场战争被称为终焉之战",
            "书店老头:\n大规模炸弹爆炸的地方改变了环境，因为某些不明原因形成了死亡区，人类毫无防护的进入死亡区活不了几个小时，生命也根本无法生存之后因为恶劣的环境人类数量急剧减少，许多科技都已失落，因为人们根本没有更多的精力去学习了，仅仅是为了生存就已经精疲力竭",
            "书店老头:\n不过还是有不少人意识到知识的重要性，组成了纳雷吉，并且在各地奔走传承知识，哪怕是饿死在半路上，呵，我以前也是这样不过现在已经在这里安定生活了，是因为上了年纪已经走不动路了，也是因为。。。",
            "书店老头:\n说说你吧，你真的要去传学吗，虽然我很高兴你能够继承我的理想，以老师的身份来说我很高兴，但是以我个人的私心而言，我还是希望你能够拥有更加平稳的生活",
            PD.GetComponent<PlayerData>().Name + ":\n嗯，我已经决定了，既是因为我非常理解前辈们的理想，也因为从记事起，我总感觉自己要去为世界做什么，仿佛宿命一样的感觉",
            PD.GetComponent<PlayerData>().Name + ":\n我不会忘记老师的养育之恩的，有机会的话我一定会回来看看的，而且不光是为了传学，也是为了老师个人的理想",
            "书店老头:\n是真正杜绝战争，让人类团结成一个整体吧",
            "书店老头:\n没想到你还记得这种东西，让我想起了以前的一个学生，不过要达成这个目标需要漫长的时间，甚至能不能成功都是一个问题，因为其条件实在是太过理想化了",
            "书店老头:\n当初从村长那里看到你的时候就觉得我应该收养你，真是太像了，我曾经最好的学生，就连继承我的理想这点都一样。。。注意安全，路上注意检查吃的够不够，不够了就去看看能不能打打零工，虽然我给你准备了防身的武器，但是遇到劫匪还是不要硬碰安全为主，也不要没有理由的伤害他人，虽然你懂事起就没见过亲生父母，但是不要伤心，老师是永远爱你的，",
            "书店老头:\n如果你在传学路上感到迷茫，想要放弃了那么回来也可以，这里永远都是你的家，老师也永远都准备着迎接你",
            "书店老头:\n明天早上来上最后一堂课吧，之后就为了理想踏上传学之路吧"
        };
        // Story2, copied into SMS when Story is exactly 102: the final lesson on the four
        // settlements and the Legion. The second-to-last entry ends by appending the player's
        // Name, and the last entry finishes that sentence, so the two must stay adjacent.
        this.Story2 = new string[]
        {
            "书店老头:\n同学们都到齐了吧，那么我们开始上今天的课，我来讲讲末历之后的事吧，各国解体之后，战乱依旧不断，原因还是为了生存，由此，人类数量急剧减少",
            "书店老头:\n到某一时期后，人类数量减少到了不需要争夺也能勉强生存的程度，于是人们开始转争斗为合作，不过因为末历前的战争造成的伤害人们短时间内不可能彻底和解",
            "书店老头:\n就我们这块被死亡区和大海隔离的地区英菲尔诺而言，人们组成了四个较大的集落，而其他较小的集落则依附与这四个大型集落，这四个集落分别是西方的弗雷姆，东北的特雷德，东方的米勒特瑞，和我们所依附的处于南方的纳雷吉",
            "书店老头:\n先说西方的弗雷姆，这是四个集落中最为危险的一个，全民信奉一个特别诡异的宗教，烈焰神教",
            "书店老头:\n认为人是充满罪孽的存在，需要接受火焰的洗礼，然后就能作为更高一等的存在去到更加美好的世界，就我个人的看法而言，不过是一群逃避现实的懦夫而已，将希望完全寄托于未知的东西",
            "书店老头:\n他们会焚烧见到的外人，所以碰到他们的时候不要犹豫，扭头就跑",
            "书店老头:\n东北的特雷德属于较为温和的集落，虽然内部稍微有些，额，腐败，但是军事上基本都仅仅是自卫行为，特雷德的贸易相当发达，而且有极为罕见的珠宝业，一般的集落都不会讲资源耗费在珠宝这种东西上",
            "书店老头:\n东方的米特勒瑞是四个集落中军事能力最强大的集落，曾经也一度四处征战，不过最近致力于外交并且在于弗雷姆和军团的对抗中贡献很大",
            "书店老头:\n最后就是我们这边的纳雷吉了，我们在末历后更加注重知识的传承，有不少其他集落都没有的科技在我们这边依旧存续，虽然是一些奇奇怪怪的东西，电视，吸尘器，游戏机之类的",
            "书店老头:\n这边最具代表性的，就是纳雷吉学院和纳雷吉游乐园，纳雷吉游乐园作为文明古迹被保留了下来，关于纳雷吉学院，一般在那里进修的人都选择了三条路",
            "书店老头:\n有继续留在学院里进修，试图研究和重现以往知识的，也有像我现在这样来到依附于纳雷吉的小型集落教授知识的，还有一类，也就是曾经的我选择的道路",
            "书店老头:\n不顾个人安危，想要将知识尽可能传递给全世界，传递给每一个人的【信使】，我们认为知识不存在隔阂，无论是什么样的人都可以掌握知识，所以在英菲尔诺各地旅行，将知识教授给见到的每一个想要学习的人",
            "书店老头:\n信息也跟随信使们在英菲尔诺流通，在远距离交流科技失传之后，人们通过信使了解到其他人的情况，也通过信使向相隔千里的朋友传达口信，这也是我们被称为【信使】的原因",
            "书店老头:\n就这样，四个大型集落之间纷争不断的情况下过了很久",
            "书店老头沉默了一段时间",
            "书店老头:\n知识如果被错误的人掌握后果是非常严重的，某一天，东方出现了军团，军团领袖扬言要征服其他所有的聚落，作为英菲尔诺唯一的势力存在",
            "书店老头:\n一开始大型集落们并没有过多理睬，直到军团采取了行动，军团对四个集落发动了侵略，他们拥有相当厉害的装备技术，军团领袖对战场的掌握极其厉害，四个大型集落各自被打的溃不成军",
            "书店老头:\n军团从弗雷姆手中抢夺了大片地盘，将弗雷姆挤到了英菲尔诺的西北，然后停止了大型的军事行动，许多小型集落转而加入军团，不少人也脱离各自的集落加入军团，顷刻间军团就成了大陆上最强大的军事组织，特雷德，米勒特瑞和我们组成了联军，以抵抗弗雷姆和军团",
            "书店老头又沉默了半天",
            "书店老头:\n所有人都在猜军团领袖的身份，直到军团和联军的谈判会议上，我们才发现他曾经是纳雷吉最出色的学者和信使，虽然并不知道他为什么变成了军团领袖，但是他掌握的知识和科技毫无疑问变成了战争的武器，自那之后我就不做信使了",
            "书店老头:\n我在思考知识是否真的应该被所有人掌握，无论是一心只想研究未知的学者还是想要抢夺侵略的军阀，不过我现在依旧在教给你们知识，虽然只在这个小小的集落罢了",
            "书店老头:\n我希望你们认真思考知识的用途，不要踏上军团领袖的道路，而" + PD.GetComponent<PlayerData>().Name ,
            "书店老头:\n你选择了成为信使，我希望你能够替我找到答案，知识是否真的应该被所有人掌握，无论什么样的人"
        };
        // Story3, used at Story 201: arrival at a mercenary settlement and the first talk with its
        // leader. The player speaks in three entries.
        this.Story3 = new string[]
        {
            "你来到一个小型集落",
            "？？？:\n嗯？你谁啊，佣兵团里没见过你啊，新人吗？",
            PD.GetComponent<PlayerData>().Name + ":\n我是信使，正在传学的路上，看到这里有集落，就过来了",
            "利德:\n哦，信使啊，我们这里也不算常规的集落吧，其实是个佣兵团，我是团长，利德，本来我们只是个到处接活的小队伍",
            "利德:\n结果后来人越来越多，根本不可能带着这么大一帮人到处跑，所以就干脆打整了一个据点，按照你们信使的说法应该算自由集落吧，虽然在纳雷吉的领土范围内，但是没有依附于他们，",
            PD.GetComponent<PlayerData>().Name + ":\n原来如此，自由集落在没有大型集落帮扶的情况下生存，应该挺不容易吧，我想作为信使在集落开办讲座，希望征求您的同意，而且想找点工作以支撑旅行消耗，不知道有没有什么我可以做的事",
            "利德:\n只要不是宣传军团就没问题，前些时间来了不少奇奇怪怪的人，进来就开始吹他们军团，烦死个人了，至于工作，虽然我们佣兵团靠接一些大活维生，但是接不到活的时候，每个人也只能自己想办法，打打“零工”了",
            "利德:\n不过看你这斯文的样子，这零工不知道你干不干得了，啊你放心，不是什么昧良心的坏事，倒不如说正好相反，通缉令你知道吧干了坏事的家伙会被挂在上面，并且写上有人能解决这家伙就给多少赏金什么的，我们的零工就是干这个",
            "利德:\n既然你碰见了我，那就先来帮我打打杂，然后我让我们团练兵的给你练练，如果我觉得你还行，就让你去干干这活不然的话，你就帮我打一段时间杂，作为对信使的支持，我给你足以到下一个地点的物资，你觉得怎么样？",
            PD.GetComponent<PlayerData>().Name + ":\n真是麻烦您了，就这么定了吧，那么我就一边讲学一边跟你们练练吧，请问我什么时候去找，额，你们团的练兵大哥",
            "利德:\n那家伙被我叫去做事了，你先去到处转转吧，应该快回来了，他叫英斯塔，在那个房子工作，如果你看见他回来，去找他说你是我新招的人"
        };
        // Story4, used at Story 204: training with the drill instructor, a month passing in one
        // narration entry, and permission to take a bounty.
        this.Story4 = new string[]
        {
            "你找到了英斯塔",
            PD.GetComponent<PlayerData>().Name + ":\n您好，我是新来的，团长让我来找你",
            "英斯塔:\n啊，团长又招新人了啊，不过看你这斯文样子，不像是干我们这活的啊，有基础吗",
            PD.GetComponent<PlayerData>().Name + ":\n有那么斯文吗。。。虽然我确实是读书人，是在各地传学的信使，现在为了传学，同时也为了筹集上路的物资所以来这里做事，虽然我是读书人，但是我也跟老师学过一点防身术，对付一般的小劫匪还是可以的",
            "英斯塔:\n嗯，不过你要知道我们要对付的家伙可不是你说的小劫匪。。。算了，总之我们教你一些枪械知识吧，你就跟我先练练枪，如果你真能干活那之后我就带你先去试试做点零活，如果不行的话。。。嗯。。。",
            PD.GetComponent<PlayerData>().Name + ":\n团长说过了，如果不行我就在团里打打杂就行，我也知道团长是为了我自己的安全考虑才这么决定的，我也会服从安排，您不用纠结",
            "英斯塔:\n行吧，那就开练吧，我先跟你讲讲子弹吧，这种7.62x54mmR是由。。。",
            "之后你在佣兵团呆了一个月，每天上午学习枪械知识，下午跟团员进行操练，晚上则办讲座，然后到了这一天，早上你去找英斯塔",
            "英斯塔:\n没想到你这家伙学得挺快，我本来以为你这样斯文的人应该顶不住几天的训练就该放弃了，但是你这家伙，就像经验老道一样，一旦行动起来就知道自己应该做些什么",
            PD.GetComponent<PlayerData>().Name + ":\n哈，也许是我是天才吧，也可能是前世就是用枪好手，怎么，羡慕我的进步速度了？",
            "英斯塔:\n我羡你个头，既然你这么自信，那就去干干实战吧，我看你能不能活着回来",
            PD.GetComponent<PlayerData>().Name + ":\n！！！，那就是说我终于拿到实战资格了？",
            "英斯塔:\n勉强吧，你去找个悬赏令做吧，面对目标不要心软，他们不是跟你练对手的同伴，而是真正恶名昭著的任务目标，能上悬赏令的，一定都是手上好几条无辜人命的恶魔，所以你也不要有心理负担，如果你能完成任务活着回来，那我就让你跟我们去做些大活",
            PD.GetComponent<PlayerData>().Name + ":\n嗯，那我去了，我一定完成任务平安归来",
        };
        // Story5, used at Story 207: the leader and the instructor argue over a dangerous contract
        // against a former comrade, and the player joins in.
        this.Story5 = new string[]
        {
            "你回来报道的时候，英斯塔正在和利德争论",
            "英斯塔:\n真的要接这个活吗，我们现在的物资还算充足，就算无所事事的过日子应该也能够过个一个多月，虽然这个活看起来报酬丰厚，但这个目标可是。。。他有多少诡计你我都清楚",
            "利德:\n我当然知道，这家伙的组织最近给纳雷吉造成了不少损失，身上也背了不少人命，去讨伐的不少佣兵团都伤亡惨重，看这棘手程度，就这么放任他发展下去，很有可能就是另一个军团",
            "英斯塔:\n既然你知道那还接，按我说我们不如就过自己的日子，没必要冒着生命危险去拿亡命财",
            "利德:\n可是造成这种情况的人是谁呢，你和我恐怕脱不了干系，\n救他一命的人，是你，\n让他入团的人，是我，\n教他如何战斗的人，是你，而最后",
            "利德:\n在他走上歧途之后，因为自己的一时心软，留了他一命的。。。是我。。。",
            "英斯塔沉默了",
            "利德:\n这次机会难得，那么狡猾的他们居然露出了行踪，一旦错过，下次想要咬住他们可就没那么容易了，这也是我们赎罪的机会",
            "英斯塔:\n啊啊啊，算了，我不管了，你自己决定吧",
            "利德:\n那我先去做准备了，也去告诉其他兄弟接下来的行动",
            "英斯塔:\n嗯，你什么时候回来的，唉，虽然答应你让你参加下次的集体行动，不过偏偏遇上了这事儿",
            PD.GetComponent<PlayerData>().Name + ":\n我现在也算是团里的一员了，团里的事就是我的事了，你可别想让我脱离队伍",
            "英斯塔:\n唉，那我就跟你说说我们下次的行动吧，我们的目标是，追杀近期对纳雷吉造成重大损失的恐怖组织与其头目，这个组织是目前能够接到的危险度最高的任务，虽然我并不想接这个活，但是。。。",
            "英斯塔:\n组织中有一员干部，曾经是我们团里的战术指挥，是个很厉害的家伙，在他还在我们团里的时候我们团是所有佣兵团里最顶尖的存在，直到有一天，他和团长带队出去做任务，十个人只回来了一个，就是团长",
            "英斯塔:\n其他人被诱导进陷阱，全部阵亡，其他人都因为过于信任同伴而在陷阱中丢掉了性命，而团长干掉了一个组织的人，交换穿着，并且毁掉尸体的面部逃过一劫，在组织清扫战场时，团长本来有机会开枪干掉他的",
            "英斯塔:\n但是团长心软了，不是因为担心自己的生命，团长甚至可以一个人为整只队伍拖下军团的大将，但是却不舍得对曾经的兄弟开枪，想必这次做这个决定也是想了很久吧",
            "英斯塔:\n这家伙鬼点子特别多，擅长布置战场和人员调动，在他加入组织之后，组织的威胁急剧增加，他被称为组织的“诡术师”，精准迅速的袭击难以捕捉的行踪，悬赏金也越来越高，付出惨痛代价的佣兵团也越来越多，愿意接下任务的团队也越来越少",
            "英斯塔:\n所以这次我们根本不是为了赏金而行动，只是为了了结我们造成的因果，甚至可能会搭上性命，如果就算这样你还愿意参加我们的行动的话，那我就没话可说了",
            PD.GetComponent<PlayerData>().Name + ":\n我的想法还是一样，我现在是团里的一员",
            "英斯塔:\n那就准备准备吧，深夜我们就要出发，趁着夜色打他们一个措手不及"
        };
        // Story6, used at Story 209: the cave ambush that splits the band, ending with the
        // player's squad retreating under a new squad leader.
        this.Story6 = new string[]
        {
            "佣兵团摸到了情报所说的组织潜伏地附近",
            "利德:\n再往前走一定要小心，那个家伙擅长布置陷阱，注意不要碰奇怪的东西，如果触发诡雷，不但自身难保，我们的行踪也就暴露了，行踪暴露就意味着我们已经失去了机会，一旦发生这种情况，我们的行动转为以安全撤离为首，明白了吗",
            "佣兵团众人:\n明白",
            "里面是地形复杂的洞穴，团长利德带队一边排雷一边前进，但到了一个岔路口时",
            "英斯塔:\n这里怎么走，需要分开行动吗",
            "利德:\n不，一旦分开行动，指挥会更加困难，本来我们的对手就够狡猾了，这么一来会更加危险",
            "英斯塔:\n行吧，那就。。。什么声音？",
            "突然出现巨大的轰隆声，然后其中一条岔路出现好几个滚石",
            "利德:\n全员！各自回避！",
            "佣兵团各自回避滚石，之后岔路中间出现的大坑将佣兵团分散成了好几个小队，周围出现了大量脚步声",
            "利德:\n啧，还是着道了吗，各位，以回避战斗为主，尝试撤离，接下来要分散行动了，注意不要慌乱，仔细辨识陷阱，那么，开始行动",
            "你与佣兵团的几个团员一起行动",
            "团员甲:\n现在怎么办，我们被彻底分散了，我们队伍里也都是普通团员，由谁来指挥队伍",
            "团员乙:\n那就由我来吧，我算是队伍里资历最老的了吧，先继续前进，寻找出口",
            "团员丙:\n凭什么由你来，你的战绩还不如我呢，这种情况应该由实战经验最为丰富的人来指挥才对吧，不要把大家的生命当玩笑啊",
            "团员丁:\n就你们？你们连指挥都没学过，还想指挥队伍，别逗我笑了，当然由指挥知识最丰富的的我来指挥",
            "团员丙:\n你这家伙，平时就抱着书啃，训练成绩一直都是最后几名，让你来指挥还不如我自己行动",
            "团员丙脱离了队伍独自行动，但是没过几秒就听见了诡雷炸响的声音",
            "？？？:\n哦？这里有小老鼠的声音，别躲躲藏藏了，嘛，但是如果你们真想玩捉迷藏我也可以跟你们玩玩",
            "团员戊:\n啊啊。。。我受不了了。。。我还不想死！！",
            "？？？:\n啊，我改主意了，如果你们愿意主动出来，我不仅可以饶你们一命，还能让你们加入组织，直升干部，这待遇可比那破佣兵团的普通团员好多了对吧",
            "团员戊:\n我！我想活命！请让我加入组织！",
            "团员戊冲了出去",
            "团员乙:\n戊！别出去！糟糕，这样位置就暴露了，我们几个先转移位置！",
            "？？？:\n你想要加入组织？就你一个人？",
            "团员戊:\n对。。。那个位置还有四个人。。。我还想活命。。。请让我加入组织！让我当干部！",
            "？？？:\n你们，往那个位置，尽情开火，不要吝啬弹药",
            "你们刚才躲避的位置被大量火力攻击，掩体被打成了筛子，幸好你们及时转移了",
            "？？？:\n啧，还挺聪明的嘛，还有，额，你叫啥来着，你做好为组织效命的准备了吗，让我听到你的回答",
            "团员戊:\n做。。。做好了，答案就只有一个了，那就是为组织献上忠诚",
            "？？？:\n那好，你先去拿铲子",
            "团员戊:\n为什么要拿铲。。。",
            "团员戊被开了个大洞",
            "？？？:\n当然是给自己挖个坟了，死无归所多可怜啊，怎么就不能理解我的好意呢，你不会真以为我想让你当干部吧",
            "团员戊:\n你。。。",
            "？？？:\n我们可不会让没有通过鉴定的人随便加入队伍，更何况是你这样随便就能倒戈向敌人的家伙，下次听到这种话之前好好想想。。。哦，你已经没有下次了",
            "团员丁:\n啧，这家伙就是我们团的前指挥吗，真让人恶心",
            "团员甲:\n这种情况就别再内讧了，刚才是乙的指挥让我们逃过一劫，那就由乙来指挥我们的行动吧",
            "队长乙:\n好的，这家伙很狡猾，我们的行动很可能被诱导，也就是说很可能我们在被他往雷区追赶，所以不能直接向反方向行动我们走这边吧",
            "在乙的指挥下，你们以撤离为目标开始行动"
        };
        // Story7, used at Story 211 and the longest block: the landmine standoff and the enemy
        // cadre's account of the sunken continent. It contains many player lines, all built from
        // Name.
        this.Story7 = new string[]
        {
            "你们一边躲避组织一边寻找出口",
            "队员丁:\n真是的，这地方怎么这么复杂，还到处都是诡雷，这些人平时就在这种地方生活吗，就不怕一脚踩滑当场去世？",
            "队长乙:\n不要慌，冷静下来，一旦被那家伙牵着鼻子走我们就完了，接下来再走这边",
            "？？？:\n小老鼠们，别跑了，如果你们愿意投降。。。啊，这招对你们应该已经没用了对吧，那这样吧，如果你们愿意留下一个人给我玩玩，那么我会给剩下的人逃跑的时间，如果你们能在我把那个人玩坏之前找到出口，那就相当于用一条人命换了三条哦，是不是很值呢",
            "队长乙:\n别听他的，这么做只会自损战力，更加难以逃脱",
            "你们不为所动，逐渐跟追兵拉开了距离，但就在这时，你踩到了地雷",
            "队长乙:\n别动！不要抬脚！这种地雷一旦你抬脚就会炸，找什么东西压住地雷然后慢慢地把脚挪开，然后把这东西放上去",
            "但是敌人比你们更加熟知地形，领队又是那个家伙，能够预测你们的行动路线，如果再继续浪费时间，整个小队都会被抓住",
            "队员丁:\n已经没时间了，我们必须走了，他这种情况下踩到这东西已经没救了",
            "队员甲:\n但是。。。",
            "队长乙:\n丁说的没错，我们的行动已经被拖慢了，要是在这么下去，我们都得送命，虽然我也不想放弃他。。。",
            PD.GetComponent<PlayerData>().Name + ":\n你们先走吧，我自己想办法解决，就算我走不掉，也会尽可能帮你们争取时间的",
            "队长乙:\n那我们先走了，这东西你拿着，不要放弃啊，最后一刻之前都还有生存的希望",
            "乙交给你一个重物，然后带着小队继续行动了",
            "过了一小会儿，你能够听到脚步声了",
            PD.GetComponent<PlayerData>().Name + ":\n我说，你之前说的话算数吧，会给他们时间，那就跟我聊聊呗",
            "？？？:\n诶？我本来以为你们如此重情重义绝对不会丢下队友，结果。。。原来如此，看来你踩到地雷了吧，真够倒霉的，反正你们的行动路线都在我的预料之中，抓到他们也就是早晚的事，那就跟你聊聊吧，你想聊什么",
            PD.GetComponent<PlayerData>().Name + ":\n呐，你以前也是我们佣兵团的吧，那到底发生了什么，会让你放弃第一佣兵团指挥的位置，转而加入组织呢",
            "？？？:\n呵，居然对这种事情感兴趣，那我就满足你的好奇心吧，其实我根本就不是什么加入组织，倒不如说是暂时成了佣兵团的指挥",
            "他们与你保持着地雷爆炸的安全距离",
            PD.GetComponent<PlayerData>().Name + ":\n听你这意思，在遇到团长他们之前，你早就是组织的成员了？",
            "？？？:\n是啊，当时我们做好了一切准备，对纳雷吉发动了第一次正面袭击，但是我们太低估纳雷吉内部的武装了，在逃离的时候，我受伤过重，在路边奄奄一息，等待着被纳雷吉的追兵抓捕，这时候路过一个家伙，问我发生了什么情况",
            "？？？:\n我装作因为袭击而受到重伤的拾荒者被救助了，后面的事他们应该都跟你说了，本来我以为事情就这么过去了，直到前些时间我调查到有人一直在追踪我们，这对我们来说也算是个麻烦事，所以设了这么个陷阱想把追踪者解决掉",
            "？？？:\n可没想到追踪者竟然是这些家伙，这可让我舍不得下手，为什么他们要追踪我们",
            PD.GetComponent<PlayerData>().Name + ":\n看你这手段，可不像是舍不得下手的样子，因为他们认为是他们亲手培养出了你这样恶魔，既然如此，他们也有亲自解决掉你的责任，所以抱着必死的信念接下这个任务，为了了却因果",
            "？？？:\n可笑，没想到这世上还有这么奇怪的人，把别人的过错归咎给自己，真是让我开了眼了",
            PD.GetComponent<PlayerData>().Name + ":\n那你呢，你们不也是所谓奇怪的人？莫名其妙的对纳雷吉发动各种恐怖袭击，毫无理由的对别人造成伤害",
            "？？？:\n毫无理由，那可不是毫无理由，我就好好跟你讲讲吧，南海你知道吗",
            PD.GetComponent<PlayerData>().Name + ":\n当然，地理也是我们掌握的知识中的一部分",
            "？？？:\n掌握的知识？你这信使怎么会与这些家伙混在一起？算了，怎么样都好，现在的南海空空荡荡，一望无际",
            "？？？:\n但是那边曾经有着一片大陆，大陆上有着一个叫做阿特拉斯的国家",
            PD.GetComponent<PlayerData>().Name + ":\n奇怪，这我怎么不知道",
            "？？？:\n你当然不知道，因为真相被隐藏了，阿特拉斯曾经与一个战争科技十分先进的国家战斗过，那个国家叫赛恩斯，因为对武器科技的研究需要大量的资源，在几乎将自己国土上的资源耗尽之后，他们对周围国家进行了掠夺",
            "？？？:\n与他们战斗了最长时间的就是阿特拉斯，阿特拉斯凭着对大海的了解与赛恩斯进行了数十年的拉锯战",
            "？？？:\n到了某一天，赛恩斯为了震慑阿特拉斯，提前使用了未经调整的大规模杀伤性炸弹，因为没有控制好当量，再加上阿特拉斯大陆架本来就十分脆弱，这一炸下去，阿特拉斯大陆竟然沉没了",
            "？？？:\n我都不敢想象当时的先人们看到自己的家园一片片沉没在海里是什么样的心情，而我们活下来的人们基本都被抓住，囚禁在了监狱里，在绝望中度过了余生，而我们其余逃过一劫的人组成了组织，长期于暗地里活动，发誓要对赛恩斯复仇",
            "？？？:\n其他国家看到此景后皆担心自己会步阿特拉斯的后尘，所以一起组成联盟，抵御赛恩斯，而赛恩斯试图将那大规模杀伤炸弹彻底尘封，不过我们的先人用尽手段从内部偷到了资料，并且泄露给了其他国家",
            "？？？:\n之后的事，想必你能够猜到了吧",
            PD.GetComponent<PlayerData>().Name + ":\n等等，你说的东西我完全不知道啊，我们信使是最执着于知识的正确性的，对于我们而言怎么可能无法发现真相",
            "？？？:\n所以我说了，真相是被隐藏的，所有了解到真相的信使都不约而同的选择了隐瞒真相，认为不把这件事实流传下去才是最好的，呐，我问你，你们信使全部都是隶属于哪里的？",
            PD.GetComponent<PlayerData>().Name + ":\n当然是纳雷吉学院，也有其他隶属于纳雷吉的小型集落的接受了教育的人，不过都是属于。。。！",
            "？？？:\n察觉到了吗，是的，都是属于纳雷吉，而组成纳雷吉核心的，就是曾经解体的赛恩斯的核心人员！作为引发终焉之战的重要原因，现在竟然想隐瞒真相以改变自己的形象，想要作为人类的引导者，救世主而存在，怎么可能！我们阿特拉斯的遗民一定会首当其冲的站出来反对",
            "？？？:\n而且他们可是连我们的家园，土地都彻底毁掉了，连容身之地都无法找到，仅仅解体怎么可能熄灭我们的怒火，我们要让他们彻底从这片地区消失！",
            PD.GetComponent<PlayerData>().Name + ":\n。。。",
            PD.GetComponent<PlayerData>().Name + ":\n你们的愤怒我无法理解，但",
            PD.GetComponent<PlayerData>().Name + ":\n我只知道你们的行为让更多的人失去了家园，你们一直在使你们的悲剧重现在这片土地之上，而你们自己，也被愤怒蒙蔽了双眼，将自己变成了残酷的杀人魔，你想想你对我们的团员都做了些什么？你们觉得自己的行为是正确的的吗？",
            "？？？:\n我们也不认为我们是正义的，我们。。。算了，我们之间试图互相理解只是无用之举，至少在你死之前，让你知道你们信使最在意的真相吧",
            PD.GetComponent<PlayerData>().Name + ":\n哦？你怎么就知道我已经死了",
            "？？？:\n你什么意思。。。等等。。。我记得你那个位置应该没有地雷才对，有地雷的应该是。。。不好！",
            "你拉动绳子，挪开了地雷上的重物，地雷爆炸，组织的小队被爆炸吞噬",
            "？？？:\n可恶啊，你居然早就已经可以行动了，是故意跟我谈话的吧，一是为了给他们争取时间，二是为了让我分散注意力，不去注意地雷的位置，就连我们会与你保持的安全距离也算好了",
            PD.GetComponent<PlayerData>().Name + ":\n你反应还挺快，不过就算你躲过了，其他人可躲不过去，更何况你也没有完全躲开吧",
            "？？？:\n你这家伙，我现在是真的生气了",
            "阿库玛:\n记住我的名字，组织干部阿库玛，下辈子记得离我远点，否则我见你一次宰你一次"
        };
        // Story8, used at Story 213: after the cadre is beaten, the player makes a promise and the
        // two head off together.
        this.Story8 = new string[]
        {
            "你打败了阿库玛",
            "阿库玛:\n你这家伙。。。怎么如此擅长战斗！我居然输给了你",
            PD.GetComponent<PlayerData>().Name + ":\n你不是输给了我，你是输给了你自己",
            "阿库玛:\n你什么意思？",
            PD.GetComponent<PlayerData>().Name + ":\n你战斗的时候好几次错过重伤我的机会，根本不在状态，应该是因为我之前说的话吧",
            "阿库玛:\n你到底想说什么？",
            PD.GetComponent<PlayerData>().Name + ":\n你感到迷茫对吧，因为自己受了伤，所以要让更多人受伤的逻辑根本就讲不通吧",
            "阿库玛:\n。。。",
            PD.GetComponent<PlayerData>().Name + ":\n再说，你们到底伤害了多少无关之人你们知道吗，许多集落只是隶属于纳雷吉，并非曾经的赛恩斯人，例如我们佣兵团，就是从其他地方过来定居，而且并没有依附于纳雷吉，那为什么你们还是伤害了我们？",
            PD.GetComponent<PlayerData>().Name + ":\n团长他们可是真心地把你当做同伴的，但是却被你背叛，难道他们的对你恩情，是可以被随意践踏的吗，那么多兄弟甚至还失去了生命。。。",
            "阿库玛:\n我。。。那我们该怎么办！失去了家园，失去了土地，而现在，因为真相被隐藏，我们甚至还要失去曾经存在的证明，我们，将变得毫无意义。。。",
            PD.GetComponent<PlayerData>().Name + ":\n那我跟你做个约定吧！",
            "阿库玛:\n？",
            PD.GetComponent<PlayerData>().Name + ":\n我跟你约定，我一定会去调查真相，等到将所有历史的错误查明之后，我会向全世界揭露真相",
            "阿库玛:\n你。。。你可是纳雷吉人！你这么做，不怕受到自己同胞的排挤吗？甚至还可能被纳雷吉的人作为威胁给处理掉。。。",
            PD.GetComponent<PlayerData>().Name + ":\n呵，知识的真实性，正确性是每个信使的追求，是原则，我们甚至可以为其赌上性命，迷失了自己的原则的前辈留下的烂摊子，那就由我们后辈来位置负起责任，不过既然我为你们付出了，你们是不是应该有所回报才对",
            "阿库玛:\n你想要什么，我们的物资都是精打细算，没有太多能够挥霍的，不过如果几顿不吃的话。。。",
            PD.GetComponent<PlayerData>().Name + ":\n不，你们只要不再袭击纳雷吉就行了，也不要再伤害其他人，去为了自己而活吧，不是为了以前的仇恨而活，要是等到我揭露真相的那一天你们全都饿死或者战死了，那就没有意义了对吧",
            "阿库玛:\n你这家伙是认真的吗。。。",
            PD.GetComponent<PlayerData>().Name + ":\n是的，我向你发誓，以我的生命起誓",
            "阿库玛思考了一会儿",
            "阿库玛:\n。。。行吧，现在先想办法救你的朋友们吧，他们应该被引导向了头领那里，之后就靠你自己说服头领了",
            "这时候，碰到了组织的另一队人",
            "阿库玛:\n喂，我说。。。",
            "组织成员:\n阿。。。阿库玛你。。。怎么跟佣兵团的人一起行动了。。。难道你真的。。。叛变了？喂，快，先拿下阿库玛！",
            "阿库玛:\n啧，真头疼，不过我们现在赶时间，没时间解释了，再拖下去，你们的人真得团灭了，只能先躲开他们或者让他们失去行动能力了",
            "你们边逃边向着目的地前进"
        };
        // Story9, used at Story 215. One entry inserts the player's Name in the middle of the
        // leader's sentence rather than as the speaker.
        this.Story9 = new string[]
        {
            "？？？:\n终于抓到你们了，真能跑啊，不过也到此为止了",
            "利德:\n可恶，英斯塔，准备战斗！",
            "阿库玛:\n啊，正好赶上，我去阻止他们，阎。。。",
            "砰！",
            "阿库玛:\n阎。。。阎罗！是谁开的枪",
            "英斯塔:\n这。。。我们还什么都没干啊。。。",
            "？？？:\n这么一来，威胁就排除了，多亏了你们啊，本来我的行踪被你们一个鼻子挺灵的家伙发现了，结果居然不止我一个人在追踪组织，然后，就在你们都抓住入侵者，放松警惕那一刻，我完成了任务",
            "阿库玛:\n你到底是谁！为什么要杀阎罗？",
            "暴怒:\n我是军团七大将之一的暴怒，为了排除军团的威胁而来，毕竟我们要成为唯一的统治势力，不能放任有潜在威胁的对手自由发展，对吧？我说的够简单易懂吧",
            "阿库玛:\n你可别想就这么轻松就能离开",
            "暴怒:\n啊，抱歉，凭你们还真拦不住我，更何况你们现在刚刚失去领袖，还有佣兵团做你们的对手，你觉得你要拿什么来让我付出代价，再说了，我可没打算就这么离开，为了杜绝后患，我还得肃清整个组织，特别是你，“诡术师”",
            "阿库玛:\n啧，可恶",
            "利德:\n喂，那个什么将，我们可没说要帮你对付组织",
            "暴怒:\n利。。。你脑子没毛病吧，现在这种情况帮谁很显而易见的吧，我只有一个人，对面是整个组织，你觉得是从整个组织手下逃走容易还是从我一个人手下逃走容易？",
            "英斯塔:\n团长。。。其实我也。。。",
            "利德:\n但是我看到" + PD.GetComponent<PlayerData>().Name + "跟阿库玛一起行动了，那就说明阿库玛现在应该不是敌人，既然如此，那就是我们整个佣兵团和我们团的前指挥的人一起对付军团的一个人，这种情况下，到底谁应该撤退才是显而易见的吧，那啥将？",
            "阿库玛:\n你。。。",
            "暴怒:\n我真是服了你了，还有，我叫暴怒，不叫那啥将，给我记住啊，算了，目前的情况我就先撤退吧，反正头领已经解决掉了，那么，我们下次再见",
            "暴怒离开了",
            "利德:\n啊，真是难搞，我们全都带着伤，要跟那家伙打还真不好办，还好那家伙没真跟我们动手",
            "英斯塔:\n那你还搞这一出？你每次就不能好好听听我做的风险评估吗！。。。那么，说说吧，什么情况",
            "阿库玛:\n。。。",
            "利德:\n不知道如何开口？那我就跟你确认一件事，你现在，不是我们的敌人对吧",
            "阿库玛:\n嗯。。。",
            "利德:\n在这里继续聊下去也不是回事，我们先回聚落吧，具体的事，等你理清了，再慢慢说也可以"
        };
        // Story10, used at Story 217: the aftermath and a visitor's invitation. Several entries
        // embed Name mid-sentence, and one entry uses it twice.
        this.Story10 = new string[]
        {
            "你们从埋伏地点回到了佣兵集落，阿库玛说清了前因后果，并且跟佣兵团道歉，然后带着组织的剩余成员作为佣兵团的免费劳力暂时跟佣兵团一起行动",
            "虽然佣兵团里还是有很多人无法原谅阿库玛，但是阿库玛已经不再迷茫，只要他真心对待他人，也一定能得到谅解吧",
            "而利德和英斯塔也了却了心结，本来他们是做好了亲手了结曾经同伴的心理准备的，而现在那家伙回到了佣兵团，曾经的最强佣兵团的核心三人重归于好，对于他们来说简直就是无法想象的事",
            "而一段时间后，" + PD.GetComponent<PlayerData>().Name + "凑够了上路的物资，现在打算准备前往下一个地点，为了告别正在与利德和英斯塔谈话",
            "利德:\n这就要走了吗，不过传学也不能只传一个地方，早晚都得继续前进的，那么你想去哪里呢，我算算距离给你准备准备物资",
            PD.GetComponent<PlayerData>().Name + ":\n物资就不用了，我这里的储备应该够用了，就算不够我还可以接“零活”嘛，多亏了你们的教导，我现在也算有了获取物资的方式",
            "英斯塔:\n你还用我教？现在团里恐怕没人打得过你，不过，我们确实要感谢你，如果没有你帮我们劝回阿库玛，恐怕我们之间难免血战一场，无论我们哪一方牺牲，另一方都不好受",
            PD.GetComponent<PlayerData>().Name + ":\n我只是做了我该做的事而已，信使将知识传往世界各地，而对自己道路的正确认知也是一种知识，我只是将知识传给了他而已，至于愿不愿意接受，就是他的事了",
            "利德:\n不过你还没想好接下来去哪里吗？",
            PD.GetComponent<PlayerData>().Name + ":\n嗯，所以我还会再呆两天想想下一个目的地，如果实在无法决定，就只有路上再说了，走到哪里就是哪里，就像我来到这里一样",
            "？？？:\n既然如此，来我们这里做做客如何？",
            "英斯塔:\n你。。。暴怒！你怎么进来的？想绑架" + PD.GetComponent<PlayerData>().Name + "吗！没那么容易！",
            "利德:\n喂，那啥将，你要真想动我的人，我可不会同意，要是我现在把阿库玛叫来，你想走可就不容易了",
            "暴怒:\n我不叫那啥将！我叫暴怒！唉。。。看来是我的说话方式有点容易被误解了，你放心，我现在没有任务，只是在随便逛逛而已，没有找你们麻烦的意思，至于那家伙虽然我很抱歉，我只是为了任务而已，再说组织里哪个人没有背上几条人命的，我的行为可是为民除害哦",
            "英斯塔:\n可不是你的说话方式容易被人误解，而是你整个人都容易被人误解，而且，你真的觉得我会相信你的鬼话？我可不会放松警惕！",
            "暴怒:\n虽然我们军团确实有点。。。额。。。凶恶，但是我们也是有原则的，我们是不会对信使动手的，这块地方除了弗雷姆都有善待信使的约定俗成的传统吧",
            "英斯塔:\n那倒是。。。个头啊！你们军团什么情况我怎么知道",
            "暴怒:\n算了，我也就出来提个建议而已，至于听不听就看你们自己了，不过确实再呆下去遇到那家伙那就麻烦了，我先走了",
            "暴怒的目光在利德身上停了一小会儿，然后离开了",
            "英斯塔:\n我不同意，虽然他们自己说会善待信使，但是没人真正了解军团，再说，很可能是因为上次" + PD.GetComponent<PlayerData>().Name + "搅黄了他的任务他想趁" + PD.GetComponent<PlayerData>().Name + "过去的时候，把他解决掉也有可能" ,
            PD.GetComponent<PlayerData>().Name + ":\n。。。",
            "利德:\n我倒是觉得你可以去看看",
            "英斯塔:\n团长！你就非得跟我唱反调吗！",
            "利德:\n额，不过。。。我觉得就暴怒而言不像是这么小心眼的人，而且",
            "利德:\n" + PD.GetComponent<PlayerData>().Name + "你为了调查历史和传学需要去各地调查吧",
            "利德:\n如果军团真如暴怒所说，是有原则的，那就和弗雷姆那些疯子不一样，是可以沟通的",
            "利德:\n既然早晚都要转完所有地方，而现在军团的位置也算是最近的，那你不如先去军团看看",
            "英斯塔:\n。。。那" + PD.GetComponent<PlayerData>().Name + "呢？你怎么想",
            PD.GetComponent<PlayerData>().Name + ":\n我觉得可以一去，我的老师现在被一个问题所困扰，知识，是否应该被所有人掌握？无论那是什么样的人",
            PD.GetComponent<PlayerData>().Name + ":\n而这个问题出现的原因就是军团，我想去了解，军团领袖为什么会成为军团领袖",
            "另一边，暴怒在回军团的路上",
            "暴怒:\n只有同样作为信使，拥有相似立场的你才能够理解他，希望你能够帮到那个人吧"
        };
        // Five battle help pages. Each is a title, three newlines, then the body: turns and
        // initiative, action points, magazines and reloading, using items, and the damage formula.
        this.BHS = new string[]
        {
            "回合与先手\n\n\n战斗开始时根据玩家与敌人行动速度决定谁先行动，一方行动完毕之后转入另一方的回合，使用技能不会转换回合，但使用物品，换弹，攻击的操作会转换回合",
            "行动点数\n\n\n行动点数是使用技能所需要的消耗的资源，消耗的量根据技能而定，在每次开始战斗时行动点数会被补满，而在之后未达上限的情况下每回合会恢复一点行动点数\n\n行动点数可以使用道具额外恢复，也可能在某些情况下额外恢复",
            "弹夹\n\n\n使用枪械类武器时需要注意弹夹中的子弹量，当子弹量不足时将无法使用枪械造成伤害，弹药量为零时使用【攻击】会对目标无消耗造成一倍基础攻击力的伤害，在每次开始战斗时，会消耗背包里相应的弹药进行填装，战斗中打光弹夹中的子弹后可以使用【换弹】按钮进行填装，弹药不足时仅部分填装",
            "使用道具\n\n\n战斗中可使用【道具】使用道具，在战斗外可使用【背包】中的【道具】来使用道具，有些道具仅能在战斗中使用，有些道具不可使用，但在某些情况下会被使用或者派上用场，有些道具在战斗中使用具有冷却时间，待冷却时间结束后可再次使用",
            "伤害计算\n\n\n实际攻击力 = 基础攻击力 * 武器攻击系数，防御力 = (1 + 装备防御力) * 基础防御力，防御力能够抵消等值的伤害，受到伤害小于防御力时，仅造成1点伤害"
        };
        // Four field help pages in the same title-plus-three-newlines layout: supplies and their
        // cost per action, advancing versus exploring, bounties and their point currency, and when
        // shops and bounties refresh.
        this.NHS = new string[]
        {
            "物资与行动\n\n\n物资是整个游戏中最重要的资源，战斗外每次【前进】和【探索】都会消耗一份物资，物资不足时将扣除20%生命值，生命值不足时将饿死，并且物资也是游戏中的一种货币，能够用于购买各种各样的东西，所以请规划好物资的获取和消耗",
            "前进和探索\n\n\n【前进】将推动游戏的剧情发展，能够前往废土进行行动和转移地点，【探索】在使用【前进】进入废土之后可使用(剧情任务中无法使用)，【探索】不会转移地点和推进剧情，在缺少资源希望能在废土进一步探索搜刮物资时可以使用，【前进】碰到敌人的概率比【探索】更大",
            "悬赏\n\n\n可以通过【搭话】中的【悬赏令】接取悬赏，可以通过【放弃】放弃悬赏任务，放弃悬赏任务会重置任务进度，完成悬赏可以获得物资和【屠龙点数】，【屠龙点数】可以在【搭话】中的【勇者商店】使用，能够买到比普通商店更好的东西，要达成悬赏目标，需要【前进】进入废土后用【探索】寻找目标，完成目标后回到【悬赏令】可以完成悬赏在进行悬赏任务时，探索将变为特殊状态，仅会与特殊敌人战斗，请在准备完善的情况下进行悬赏任务",
            "商店和悬赏任务的更新\n\n\n通过【前进】进入废土，然后到达目的地时，商店和悬赏任务会更新，如果已经接受了悬赏任务，那么悬赏任务不会更新"
        };
    }

    /// <summary>
    /// Maps NowItem to a description page: name, blank line, flavour text, blank line, effect.
    /// Codes 1 to 6 are usable items (bandage, painkillers, waste acid, coffee, smoke grenade,
    /// special tool), and codes 7 to 9 are the three ammunition types, which have no effect line.
    /// Each branch returns, so exactly one assignment happens per call.
    /// </summary>
    private void GetItemDetail()
    {
        if (this.NowItem == 1)
        {
            this.IDString = "绷带\n\n最普遍也是最好用的医疗用品，在废土行动的人都会随身携带\n\n可战斗外使用，使用后立即回复40%生命值";
            return;
        }
        if (this.NowItem == 2)
        {
            this.IDString = "止痛药\n\n比较珍贵的医疗用品，能够帮助你在战斗中降低痛感以集中精力\n\n可战斗外使用，使用后每次行动回复10%生命值，持续六回合";
            return;
        }
        if (this.NowItem == 3)
        {
            this.IDString = "废酸\n\n仍有一定价值的工业废料，如果由工厂提炼，还能从中获取不少有价值的工业原料，但对你来说在另一种意义上也有相当不错的价值\n\n向敌人泼废酸，使其防御力降低50%，持续六回合";
            return;
        }
        if (this.NowItem == 4)
        {
            this.IDString = "咖啡\n\n相当不错的饮品，提神醒脑，帮助你在过于疲劳的情况下仍然能够保持清醒\n\n使用后回复5行动点数";
            return;
        }
        if (this.NowItem == 5)
        {
            this.IDString = "烟雾弹\n\n如果你经常在战区行动，那么带上这个说不定能救你一命\n\n使用后闪避率提升30%，持续六回合";
            return;
        }
        if (this.NowItem == 6)
        {
            this.IDString = "特殊工具\n\n对武器进行暂时的特殊改造，使其能够发挥超出预期的性能，由于会对武器造成过大的负担，无法连续使用\n\n使用后一回合内造成的第一次伤害翻倍，八回合后可再次使用";
            return;
        }
        if (this.NowItem == 7)
        {
            this.IDString = "大口径子弹\n\n栓狙，半自动步枪，自动步枪所使用的子弹";
            return;
        }
        if (this.NowItem == 8)
        {
            this.IDString = "小口径子弹\n\n手枪，冲锋枪所使用的子弹";
            return;
        }
        if (this.NowItem == 9)
        {
            this.IDString = "霰弹枪子弹\n\n霰弹枪所使用的子弹";
            return;
        }
        // Reached only when NowItem is outside 1 to 9, including 0 and negatives. Setting null
        // here means no earlier description lingers after the selection changes.
        this.IDString = null;
    }

    /// <summary>
    /// Public, so it can also be called outside Update. It writes MainQuestStr and HuntingStr as
    /// separate fields and does not join them.
    /// </summary>
    public void GetQuestStr()
    {
        this.GetMainQuestStr();
        this.GetHuntingStr();
    }

    /// <summary>
    /// Chooses the main quest prompt from PlayerData.Story using non-overlapping half-open ranges,
    /// so at most one branch assigns. Values in the gaps assign nothing and the previous prompt
    /// stays: [202,203), [204,205), [207,208), [209,210), [211,214), [216,217) and 218 upward. For
    /// example, Story 205 falls in [205,206) and selects the bounty-board prompt.
    /// </summary>
    private void GetMainQuestStr()
    {
        // Story at or below 101, including the starting value 0, skips everything, so MainQuestStr
        // keeps whatever value it had.
        if (PD.GetComponent<PlayerData>().Story > 101f) //根据剧情节点进度获取主线任务进度
        {
            // Only values strictly between 101 and 102 reach this prompt, because the outer test
            // already excludes 101 itself.
            if (PD.GetComponent<PlayerData>().Story < 102f)
            {
                this.MainQuestStr = "主线任务:\n用【搭话】去找书店老头谈谈吧";
            }
            if (PD.GetComponent<PlayerData>().Story >= 102f && PD.GetComponent<PlayerData>().Story < 201f)
            {
                this.MainQuestStr = "主线任务:\n上完了老师的最后一课，踏上传学之路吧，用【前进】选择【剧情】推进剧情";
            }
            if (PD.GetComponent<PlayerData>().Story >= 201f && PD.GetComponent<PlayerData>().Story < 202f)
            {
                this.MainQuestStr = "主线任务:\n在【佣兵集落】用【前进】【在附近转转】";
            }
            // There is no branch here for [202,203). GetStoryStr covers that range for StoryM, so
            // the two prompts can differ there.
            if (PD.GetComponent<PlayerData>().Story >= 203f && PD.GetComponent<PlayerData>().Story < 204f)
            {
                this.MainQuestStr = "主线任务:\n在【佣兵集落】用【搭话】去找英斯塔";
            }
            if (PD.GetComponent<PlayerData>().Story >= 205f && PD.GetComponent<PlayerData>().Story < 206f)
            {
                this.MainQuestStr = "主线任务:\n【技能】中的雇佣兵天赋已可启用，用【搭话】中的【悬赏令】接取悬赏，如果都不想接取，就【在附近转转】回来看看更新后的悬赏吧";
            }
            if (PD.GetComponent<PlayerData>().Story >= 206f && PD.GetComponent<PlayerData>().Story < 207f)
            {
                this.MainQuestStr = "主线任务:\n在【佣兵集落】用【搭话】去向英斯塔报道";
            }
            if (PD.GetComponent<PlayerData>().Story >= 208f && PD.GetComponent<PlayerData>().Story < 209f)
            {
                this.MainQuestStr = "主线任务:\n【前进】【剧情】开始歼灭行动";
            }
            if (PD.GetComponent<PlayerData>().Story >= 210f && PD.GetComponent<PlayerData>().Story < 211f)
            {
                this.MainQuestStr = "主线任务:\n跟小队成员一起想办法撤离";
            }
            // This range spans two units, from 214 up to but not including 216.
            if (PD.GetComponent<PlayerData>().Story >= 214f && PD.GetComponent<PlayerData>().Story < 216f)
            {
                this.MainQuestStr = "主线任务:\n跟阿库玛一起行动";
            }
            // The last case covers only [217,218). From 218 onward MainQuestStr is left as it was,
            // while StoryM switches to its own final text.
            if (PD.GetComponent<PlayerData>().Story >= 217f && PD.GetComponent<PlayerData>().Story < 218f)
            {
                this.MainQuestStr = "主线任务:\n剧情暂已完成，请自由行动游玩";
            }
        }
    }

    /// <summary>
    /// Builds the bounty progress line from the Enemy component on OtherData. NowWanted 1, 2 and 3
    /// choose the target label (bandit leader, cultist, mysterious killer), and progress is shown
    /// as WantedNowCount/WantedTarget. For example, counts 2 and 5 produce a line ending in 2/5.
    /// The text starts with a newline.
    /// </summary>
    private void GetHuntingStr()
    {
        // When NowWanted is 0 or negative, the whole block is skipped and HuntingStr keeps its old
        // value. Only codes above 3 clear it.
        if (this.OD.GetComponent<Enemy>().NowWanted > 0)
        {
            if (this.OD.GetComponent<Enemy>().NowWanted == 1)
            {
                this.HuntingStr = "\n悬赏任务:\n击败土匪头目" + this.OD.GetComponent<Enemy>().WantedNowCount.ToString() + "/" + this.OD.GetComponent<Enemy>().WantedTarget.ToString();
                return;
            }
            if (this.OD.GetComponent<Enemy>().NowWanted == 2)
            {
                this.HuntingStr = "\n悬赏任务:\n击败邪教教徒" + this.OD.GetComponent<Enemy>().WantedNowCount.ToString() + "/" + this.OD.GetComponent<Enemy>().WantedTarget.ToString();
                return;
            }
            if (this.OD.GetComponent<Enemy>().NowWanted == 3)
            {
                this.HuntingStr = "\n悬赏任务:\n击败神秘杀手" + this.OD.GetComponent<Enemy>().WantedNowCount.ToString() + "/" + this.OD.GetComponent<Enemy>().WantedTarget.ToString();
                return;
            }
            // Reached only for NowWanted above 3, since codes 1 to 3 return earlier.
            this.HuntingStr = null;
        }
    }

    /// <summary>
    /// Fills four entry-and-title pairs from codes on the Enemy component: NowWanted, then Wanted1,
    /// Wanted2 and Wanted3. Every code maps the same way. Code 1 is the bandit leader (26 points,
    /// 12 supplies), 2 the cultists (20 points, 16 supplies) and 3 the renegade killer (48 points,
    /// 22 supplies). Code 0 sets both strings to null, and any other value leaves them unchanged.
    /// </summary>
    public void GetWantedStr()
    {
        // The long string is the full entry (title, blank line, description, blank line, reward),
        // and the N field repeats only the title. The same three texts appear four times below, so
        // any edit must be made in every copy.
        if (this.OD.GetComponent<Enemy>().NowWanted == 1)
        {
            this.NowWantedStr = "土匪首领\n\n长期率领匪众于废土劫掠各城邦之间流通的物资，规模不大，如果有人能够解决其首领，必将准备丰厚报酬\n\n报酬:26屠龙点数，12物资";
            this.NowWantedStrN = "土匪首领";
        }
        else if (this.OD.GetComponent<Enemy>().NowWanted == 2)
        {
            this.NowWantedStr = "邪教教众\n\n信仰邪神的邪教信徒，以消灭罪恶为由，四处火烧无辜民众，现在掌握了其中一伙人员的位置，如果有人能够解决这个威胁，必将准备丰厚报酬\n\n报酬:20屠龙点数，16物资";
            this.NowWantedStrN = "邪教教众";
        }
        else if (this.OD.GetComponent<Enemy>().NowWanted == 3)
        {
            this.NowWantedStr = "反叛杀手\n\n曾是解决了众多悬赏目标的勇者，但是某天突然开始接手神秘组织的悬赏开始屠杀曾经的同伴，“屠龙者终将为龙”，现在为他带去终结吧\n\n报酬:48屠龙点数，22物资";
            this.NowWantedStrN = "反叛杀手";
        }
        else if (this.OD.GetComponent<Enemy>().NowWanted == 0)
        {
            this.NowWantedStr = null;
            this.NowWantedStrN = null;
        }
        // Each slot is evaluated on its own and ignores NowWanted, so the same bounty type can
        // appear in NowWantedStr and in a slot at once.
        if (this.OD.GetComponent<Enemy>().Wanted1 == 1)
        {
            this.WantedStr1 = "土匪首领\n\n长期率领匪众于废土劫掠各城邦之间流通的物资，规模不大，如果有人能够解决其首领，必将准备丰厚报酬\n\n报酬:26屠龙点数，12物资";
            this.WantedStrN1 = "土匪首领";
        }
        else if (this.OD.GetComponent<Enemy>().Wanted1 == 2)
        {
            this.WantedStr1 = "邪教教众\n\n信仰邪神的邪教信徒，以消灭罪恶为由，四处火烧无辜民众，现在掌握了其中一伙人员的位置，如果有人能够解决这个威胁，必将准备丰厚报酬\n\n报酬:20屠龙点数，16物资";
            this.WantedStrN1 = "邪教教众";
        }
        else if (this.OD.GetComponent<Enemy>().Wanted1 == 3)
        {
            this.WantedStr1 = "反叛杀手\n\n曾是解决了众多悬赏目标的勇者，但是某天突然开始接手神秘组织的悬赏开始屠杀曾经的同伴，“屠龙者终将为龙”，现在为他带去终结吧\n\n报酬:48屠龙点数，22物资";
            this.WantedStrN1 = "反叛杀手";
        }
        else if (this.OD.GetComponent<Enemy>().Wanted1 == 0)
        {
            this.WantedStr1 = null;
            this.WantedStrN1 = null;
        }
        if (this.OD.GetComponent<Enemy>().Wanted2 == 1)
        {
            this.WantedStr2 = "土匪首领\n\n长期率领匪众于废土劫掠各城邦之间流通的物资，规模不大，如果有人能够解决其首领，必将准备丰厚报酬\n\n报酬:26屠龙点数，12物资";
            this.WantedStrN2 = "土匪首领";
        }
        else if (this.OD.GetComponent<Enemy>().Wanted2 == 2)
        {
            this.WantedStr2 = "邪教教众\n\n信仰邪神的邪教信徒，以消灭罪恶为由，四处火烧无辜民众，现在掌握了其中一伙人员的位置，如果有人能够解决这个威胁，必将准备丰厚报酬\n\n报酬:20屠龙点数，16物资";
            this.WantedStrN2 = "邪教教众";
        }
        else if (this.OD.GetComponent<Enemy>().Wanted2 == 3)
        {
            this.WantedStr2 = "反叛杀手\n\n曾是解决了众多悬赏目标的勇者，但是某天突然开始接手神秘组织的悬赏开始屠杀曾经的同伴，“屠龙者终将为龙”，现在为他带去终结吧\n\n报酬:48屠龙点数，22物资";
            this.WantedStrN2 = "反叛杀手";
        }
        else if (this.OD.GetComponent<Enemy>().Wanted2 == 0)
        {
            this.WantedStr2 = null;
            this.WantedStrN2 = null;
        }
        if (this.OD.GetComponent<Enemy>().Wanted3 == 1)
        {
            this.WantedStr3 = "土匪首领\n\n长期率领匪众于废土劫掠各城邦之间流通的物资，规模不大，如果有人能够解决其首领，必将准备丰厚报酬\n\n报酬:26屠龙点数，12物资";
            this.WantedStrN3 = "土匪首领";
            // This is the final block, so returning here has the same effect as the else-if chains
            // above.
            return;
        }
        if (this.OD.GetComponent<Enemy>().Wanted3 == 2)
        {
            this.WantedStr3 = "邪教教众\n\n信仰邪神的邪教信徒，以消灭罪恶为由，四处火烧无辜民众，现在掌握了其中一伙人员的位置，如果有人能够解决这个威胁，必将准备丰厚报酬\n\n报酬:20屠龙点数，16物资";
            this.WantedStrN3 = "邪教教众";
            return;
        }
        if (this.OD.GetComponent<Enemy>().Wanted3 == 3)
        {
            this.WantedStr3 = "反叛杀手\n\n曾是解决了众多悬赏目标的勇者，但是某天突然开始接手神秘组织的悬赏开始屠杀曾经的同伴，“屠龙者终将为龙”，现在为他带去终结吧\n\n报酬:48屠龙点数，22物资";
            this.WantedStrN3 = "反叛杀手";
            return;
        }
        if (this.OD.GetComponent<Enemy>().Wanted3 == 0)
        {
            this.WantedStr3 = null;
            this.WantedStrN3 = null;
        }
    }

    /// <summary>
    /// Does two jobs on the TalkStr attached to OtherData. It loads the dialogue for the current
    /// story node into SMS, and it chooses the short prompt StoryM. The source Story arrays are
    /// read from that same component, so if OtherData carries a different TalkStr, that component's
    /// GetStr must already have filled them.
    /// </summary>
    public void GetStoryStr()
    {
        // Dialogue nodes match Story by exact float equality: 0, 102, 201, 204, 207, 209, 211,
        // 213, 215 and 217. A value such as 201.5 matches none of them and falls through to the
        // empty array.
        if (PD.GetComponent<PlayerData>().Story == 0f)
        {
            // SMS gets a new array of the same length and a copy of the entries, so writing into
            // SMS never alters Story1. The next frame replaces SMS again in any case.
            this.OD.GetComponent<TalkStr>().SMS = new string[this.OD.GetComponent<TalkStr>().Story1.Length];
            this.OD.GetComponent<TalkStr>().Story1.CopyTo(this.OD.GetComponent<TalkStr>().SMS, 0);
        }
        else if (PD.GetComponent<PlayerData>().Story == 102f)
        {
            this.OD.GetComponent<TalkStr>().SMS = new string[this.OD.GetComponent<TalkStr>().Story2.Length];
            this.OD.GetComponent<TalkStr>().Story2.CopyTo(this.OD.GetComponent<TalkStr>().SMS, 0);
        }
        else if (PD.GetComponent<PlayerData>().Story == 201f)
        {
            this.OD.GetComponent<TalkStr>().SMS = new string[this.OD.GetComponent<TalkStr>().Story3.Length];
            this.OD.GetComponent<TalkStr>().Story3.CopyTo(this.OD.GetComponent<TalkStr>().SMS, 0);
        }
        else if (PD.GetComponent<PlayerData>().Story == 204f)
        {
            this.OD.GetComponent<TalkStr>().SMS = new string[this.OD.GetComponent<TalkStr>().Story4.Length];
            this.OD.GetComponent<TalkStr>().Story4.CopyTo(this.OD.GetComponent<TalkStr>().SMS, 0);
        }
        else if (PD.GetComponent<PlayerData>().Story == 207f)
        {
            this.OD.GetComponent<TalkStr>().SMS = new string[this.OD.GetComponent<TalkStr>().Story5.Length];
            this.OD.GetComponent<TalkStr>().Story5.CopyTo(this.OD.GetComponent<TalkStr>().SMS, 0);
        }
        else if (PD.GetComponent<PlayerData>().Story == 209f)
        {
            this.OD.GetComponent<TalkStr>().SMS = new string[this.OD.GetComponent<TalkStr>().Story6.Length];
            this.OD.GetComponent<TalkStr>().Story6.CopyTo(this.OD.GetComponent<TalkStr>().SMS, 0);
        }
        else if (PD.GetComponent<PlayerData>().Story == 211f)
        {
            this.OD.GetComponent<TalkStr>().SMS = new string[this.OD.GetComponent<TalkStr>().Story7.Length];
            this.OD.GetComponent<TalkStr>().Story7.CopyTo(this.OD.GetComponent<TalkStr>().SMS, 0);
        }
        else if (PD.GetComponent<PlayerData>().Story == 213f)
        {
            this.OD.GetComponent<TalkStr>().SMS = new string[this.OD.GetComponent<TalkStr>().Story8.Length];
            this.OD.GetComponent<TalkStr>().Story8.CopyTo(this.OD.GetComponent<TalkStr>().SMS, 0);
        }
        else if (PD.GetComponent<PlayerData>().Story == 215f)
        {
            this.OD.GetComponent<TalkStr>().SMS = new string[this.OD.GetComponent<TalkStr>().Story9.Length];
            this.OD.GetComponent<TalkStr>().Story9.CopyTo(this.OD.GetComponent<TalkStr>().SMS, 0);
        }
        else if (PD.GetComponent<PlayerData>().Story == 217f)
        {
            this.OD.GetComponent<TalkStr>().SMS = new string[this.OD.GetComponent<TalkStr>().Story10.Length];
            this.OD.GetComponent<TalkStr>().Story10.CopyTo(this.OD.GetComponent<TalkStr>().SMS, 0);
        }
        else
        {
            // Between nodes, SMS becomes an empty array rather than null, so its Length can be
            // read without a null check.
            this.OD.GetComponent<TalkStr>().SMS = new string[0];
        }
        // These prompt tests return on the first match. Any Story below 102, including 0, gets the
        // talk-to-the-bookshop prompt. Values in no range, such as 201.5, 204.5, 210 or 217, leave
        // StoryM as it was.
        if (PD.GetComponent<PlayerData>().Story < 102f)
        {
            this.OD.GetComponent<TalkStr>().StoryM = "用【搭话】去找书店老头谈谈吧";
            return;
        }
        if (PD.GetComponent<PlayerData>().Story >= 102f && PD.GetComponent<PlayerData>().Story < 201f)
        {
            this.OD.GetComponent<TalkStr>().StoryM = "上完了老师的最后一课，踏上传学之路吧，用【前进】选择【剧情】推进剧情";
            return;
        }
        // This range is [202,203), whereas MainQuestStr's matching text uses [201,202). The final
        // prompt below is likewise set at [218,219) rather than [217,218).
        if (PD.GetComponent<PlayerData>().Story >= 202f && PD.GetComponent<PlayerData>().Story < 203f)
        {
            this.OD.GetComponent<TalkStr>().StoryM = "在【佣兵集落】用【前进】【在附近转转】";
            return;
        }
        if (PD.GetComponent<PlayerData>().Story >= 203f && PD.GetComponent<PlayerData>().Story < 204f)
        {
            this.OD.GetComponent<TalkStr>().StoryM = "在【佣兵集落】用【搭话】去找英斯塔";
            return;
        }
        if (PD.GetComponent<PlayerData>().Story >= 205f && PD.GetComponent<PlayerData>().Story < 206f)
        {
            this.OD.GetComponent<TalkStr>().StoryM = "【技能】中的雇佣兵天赋已可启用，用【搭话】中的【悬赏令】接取悬赏，如果都不想接取，就【在附近转转】回来看看更新后的悬赏吧";
            return;
        }
        if (PD.GetComponent<PlayerData>().Story >= 206f && PD.GetComponent<PlayerData>().Story < 207f)
        {
            this.OD.GetComponent<TalkStr>().StoryM = "在【佣兵集落】用【搭话】去向英斯塔报道";
            return;
        }
        if (PD.GetComponent<PlayerData>().Story >= 208f && PD.GetComponent<PlayerData>().Story < 209f)
        {
            this.OD.GetComponent<TalkStr>().StoryM = "【前进】【剧情】开始歼灭行动";
            return;
        }
        if (PD.GetComponent<PlayerData>().Story >= 218f && PD.GetComponent<PlayerData>().Story < 219f)
        {
            this.OD.GetComponent<TalkStr>().StoryM = "剧情暂已完成，请自由行动游玩";
        }
    }

    /// <summary>
    /// Picks an NPC reply from TalkNPC and Story. Code 101 is the bookshop old man, 201 the
    /// mercenary leader, 202 the drill instructor and 203 the former cadre, as each text's speaker
    /// prefix shows. Any combination without a case, such as TalkNPC 201 at Story 204, or a code
    /// not listed, leaves TalkString unchanged.
    /// </summary>
    public void GetTalkString()
    {
        if (this.TalkNPC == 101)
        {
            // Exactly 200 matches neither branch, so a Story of 200 keeps the previous reply.
            if (PD.GetComponent<PlayerData>().Story < 200f)
            {
                this.TalkString = "书店老头:\n去吧，我会祈祷你一路平安的";
            }
            else if (PD.GetComponent<PlayerData>().Story > 200f)
            {
                this.TalkString = "书店老头:\n欢迎回家，稍微休息下吧";
            }
        }
        // The leader matches exact Story values 202, 203, 205 and 208, then any value from 217
        // upward.
        if (this.TalkNPC == 201)
        {
            if (PD.GetComponent<PlayerData>().Story == 202f)
            {
                this.TalkString = "利德:\n那家伙还没回来，你先到处转转吧";
            }
            else if (PD.GetComponent<PlayerData>().Story == 203f)
            {
                this.TalkString = "利德:\n那家伙好像已经回来了，你去找他吧";
            }
            else if (PD.GetComponent<PlayerData>().Story == 205f)
            {
                this.TalkString = "利德:\n哦，你今天第一次打零工啊，加油哦，如果觉得太危险就回来练练，别勉强啊";
            }
            else if (PD.GetComponent<PlayerData>().Story == 208f)
            {
                this.TalkString = "利德:\n啧，终于要再次面对他了吗，啊，没什么，我自言自语而已，这次任务相当危险，你一定要保护好自己";
            }
            else if (PD.GetComponent<PlayerData>().Story >= 217f)
            {
                this.TalkString = "利德:\n你又要踏上旅程了啊，祝你一路平安，有时间也回来看看吧，阿库玛应该也会想见见你的";
            }
        }
        // The instructor only has lines at exactly 205 and 208 and from 217 upward; earlier talks
        // keep the last reply.
        if (this.TalkNPC == 202)
        {
            if (PD.GetComponent<PlayerData>().Story == 205f)
            {
                this.TalkString = "英斯塔:\n打不过就跑啊，你可别死外边了";
            }
            else if (PD.GetComponent<PlayerData>().Story == 208f)
            {
                this.TalkString = "英斯塔:\n唉，要是我当初没有把那家伙从路边捡回来就好了，就不会有这么多事了";
            }
            else if (PD.GetComponent<PlayerData>().Story >= 217f)
            {
                this.TalkString = "英斯塔:\n快走吧，你该不会舍不得我们吧，你可是信使，在一个地方扎根了可不行";
            }
        }
        // The cadre speaks only once Story reaches 217; before that, talking to code 203 changes
        // nothing.
        if (this.TalkNPC == 203 && PD.GetComponent<PlayerData>().Story >= 217f)
        {
            this.TalkString = "阿库玛:\n如果你哪天需要一个军师一样的角色的话就来找我吧，打仗这方面我还挺擅长的，虽然你应该不喜欢打仗，不过一定程度的自卫还是必要的";
        }
    }

    /// <summary>
    /// The PlayerData object found in Start; Story and Name are read from its PlayerData component
    /// on every call.
    /// </summary>
    private GameObject PD;

    /// <summary>
    /// The OtherData object found in Start. Its Enemy component supplies the bounty codes, and its
    /// TalkStr receives SMS and StoryM.
    /// </summary>
    private GameObject OD;

    /// <summary>
    /// Reset to zero in Start; not otherwise read or written in this class.
    /// </summary>
    public int NowStr;

    public int NowStr2;

    public int NowStrG;

    public string StoryContent;

    public string Warning;

    /// <summary>
    /// Item description chosen from NowItem; null when NowItem is not 1 to 9.
    /// </summary>
    public string IDString;

    /// <summary>
    /// Main quest prompt, written only by GetMainQuestStr and kept unchanged for Story values in
    /// the gaps between its ranges.
    /// </summary>
    public string MainQuestStr;

    /// <summary>
    /// Bounty progress line. It is null for codes above 3 and unchanged for codes of 0 or below.
    /// </summary>
    public string HuntingStr;

    /// <summary>
    /// Full bounty entries for the codes Wanted1 to Wanted3, each null when its code is 0.
    /// </summary>
    public string WantedStr1;

    public string WantedStr2;

    public string WantedStr3;

    /// <summary>
    /// Titles matching WantedStr1 to WantedStr3, set and cleared together with them.
    /// </summary>
    public string WantedStrN1;

    public string WantedStrN2;

    public string WantedStrN3;

    /// <summary>
    /// Full entry and title for the code in NowWanted, following the same mapping as the three
    /// slots.
    /// </summary>
    public string NowWantedStr;

    public string NowWantedStrN;

    /// <summary>
    /// Item code read by GetItemDetail; 1 to 9 are recognised and anything else clears IDString.
    /// </summary>
    public int NowItem;

    public string DropStr;

    public string BattleFinishStr;

    public string DeadStr;

    /// <summary>
    /// NPC code read by GetTalkString; only 101, 201, 202 and 203 have replies.
    /// </summary>
    public int TalkNPC;

    /// <summary>
    /// The last NPC reply chosen; it persists until a matching TalkNPC and Story pair replaces it.
    /// </summary>
    public string TalkString;

    public string DIS1;

    public string DIS2;

    public string DIS3;

    public string BIF1;

    public string BIF2;

    public string BIF3;

    /// <summary>
    /// Short story prompt written by GetStoryStr onto the OtherData TalkStr.
    /// </summary>
    public string StoryM;

    /// <summary>
    /// Battle help pages, rebuilt each frame by GetStr.
    /// </summary>
    public string[] BHS;

    /// <summary>
    /// Field help pages, rebuilt each frame by GetStr.
    /// </summary>
    public string[] NHS;

    public string[] NGS;

    public string[] NGS2;

    /// <summary>
    /// Dialogue for the current story node, copied from one of Story1 to Story10, and an empty
    /// array at every other Story value.
    /// </summary>
    public string[] SMS;

    public string[] SMS2;

    /// <summary>
    /// Story1 to Story10 are reassigned by GetStr every frame, so any change made to them from
    /// outside lasts only until the next Update.
    /// </summary>
    public string[] Story1;

    public string[] Story2;

    public string[] Story3;

    public string[] Story4;

    public string[] Story5;

    public string[] Story6;

    public string[] Story7;

    public string[] Story8;

    public string[] Story9;

    public string[] Story10;

    public string GMS;
}
