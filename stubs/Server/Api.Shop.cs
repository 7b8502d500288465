// Stand-in for the app's PHP backend: batch_vip/* (school cards, teachers' requests for them) and purchase/* (goods, prices, orders nobody pays here).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Wellavio.Server
{
    public static partial class Api
    {
        /// <summary>Cards of a goods code the school still has.</summary>
        static int CardsLeft(ServerState s, int teamId, string code) =>
            s.SchoolCards.Where(x => x.TeamId == teamId && x.GoodsCode == code).Sum(x => x.Total - x.Uses.Count);

        /// <summary>SimpleStudentInfo rows as the app reads them.</summary>
        static List<object> StudentsJson(ServerState s, List<string> ids) => ids.Select(s.StudentById).Where(x => x != null).Select(x => (object)new
        {
            student_id = x.Id,
            student_name = x.Name,
            student_phone = x.Phone,
            student_head_url = x.HeadUrl,
        }).ToList();

        /// <summary>OrderFormItem as the app reads it (a teacher's request that the school pay with its cards).</summary>
        static object BatchOrderJson(ServerState s, BatchOrder o)
        {
            var t = s.AccountById(o.TeacherId);
            return new
            {
                id = o.Id,
                goods_item_code = o.GoodsCode,
                goods_item_name = s.GoodsByCode(o.GoodsCode)?.Name ?? o.GoodsCode,
                class_name = s.ClassById(o.ClassId)?.Name ?? "",
                teacher_name = t?.Name ?? "",
                teacher_phone = t?.Phone ?? "",
                teacher_head_url = t?.HeadUrl ?? "",
                create_time = o.CreateTime,
                studentlist = StudentsJson(s, o.StudentIds),
            };
        }

        /// <summary>OrderNews as the app reads it (in the notice history).</summary>
        static object OrderNewsJson(ServerState s, BatchOrder o)
        {
            var t = s.AccountById(o.TeacherId);
            var team = s.Teams.FirstOrDefault(x => x.Id == o.TeamId);
            var dean = team == null ? null : s.AccountById(team.DeanId);
            var cls = s.ClassById(o.ClassId);
            var g = s.GoodsByCode(o.GoodsCode);
            return new
            {
                time_stamp = o.CreateTime,
                class_name = cls?.Name ?? "",
                order_state = o.State == 0 ? "待处理" : o.State == 1 ? "已开通" : "已取消",
                student_num_applided = o.StudentIds.Count.ToString(),
                student_num_opened = (o.State == 1 ? o.StudentIds.Count : 0).ToString(),
                goods_item_name = g?.Name ?? o.GoodsCode,
                goods_item_code = o.GoodsCode,
                teacher_phone = t?.Phone ?? "",
                teacher_name = t?.Name ?? "",
                dean_phone = dean?.Phone ?? "",
                dean_name = dean?.Name ?? "",
                course_name = s.CourseById(cls?.CourseId ?? g?.CourseId ?? 0)?.CourseName ?? "",
                create_time_string = TimeText(o.CreateTime),
                op_time_string = o.OpTime == 0 ? "未处理" : TimeText(o.OpTime),
                studentlist = StudentsJson(s, o.StudentIds),
            };
        }

        /// <summary>ClassNews as the app reads it (a handled class request, in the notice history).</summary>
        static object ClassNewsJson(ServerState s, ClassRequest r) => new
        {
            time_stamp = r.SendTime,
            news_detail = r.Detail,
            op_state = r.Flag == 0 ? "待处理" : r.Flag == 1 ? "已批准" : "已拒绝",
        };

        /// <summary>A purchase payload: Base64(JSON [{item_code, members:[student ids]}]) → goods and their students.</summary>
        static List<(Goods goods, List<Student> students)> OrderItems(Call c)
        {
            return ((JArray)c.Base64Json("data")).Select(x => (c.S.GoodsByCode((string)x["item_code"]),
                (x["members"] as JArray ?? new JArray()).Select(m => c.S.StudentById((string)m)).ToList())).ToList();
        }

        static Reply PlaceOrder(Call c, string platform)
        {
            var items = OrderItems(c);
            if (items.Count == 0 || items.Any(x => x.goods == null || x.students.Count == 0 || x.students.Any(s => s == null)))
                return Fail("订单内容有误", ErrorParam);
            if (c.Str("force") != "1")
            {
                var open = items.SelectMany(x => x.students.Where(s => x.goods.CourseId != 0 && s.HasCourse(x.goods.CourseId)).Select(s => s.Name)).Distinct().ToList();
                if (open.Count > 0)
                    return Fail($"{string.Join("、", open)}已开通该课程，继续订阅将延长有效期，确定订阅吗？", NeeConfirm);
            }
            var order = new Order
            {
                Id = "W" + DateTime.Now.ToString("yyyyMMddHHmmss") + c.S.NewId(),
                TeacherId = c.Me.Id,
                Platform = platform,
                Items = JArray.FromObject(items.Select(x => new { item_code = x.goods.Code, members = x.students.Select(s => s.Id).ToList() })),
                Amount = items.Sum(x => x.goods.Price * x.students.Count),
                CreateTime = ServerState.Now,
            };
            c.S.Orders.Add(order);
            c.Changed = true;
            return null;
        }

        /// <summary>Receipt check: only a paid order passes (nothing pays here); a paid one opens its goods' courses once.</summary>
        static Reply VerifyOrder(Call c, string platform)
        {
            var o = c.S.Orders.FirstOrDefault(x => x.Id == c.Str("receipt") && x.Platform == platform && x.TeacherId == c.Me.Id);
            if (o == null)
                return Fail("订单不存在", NotExists);
            if (o.State == "done")
                return Ok("");
            if (o.State != "paid")
                return Fail("订单尚未支付", NotExists);
            foreach (var item in o.Items)
            {
                var g = c.S.GoodsByCode((string)item["item_code"]);
                foreach (var st in item["members"].Select(m => c.S.StudentById((string)m)).Where(x => x != null))
                    if (g != null && g.CourseId != 0)
                        OpenCourse(st, g.CourseId, g.ValidTime);
            }
            o.State = "done";
            c.Changed = true;
            return Ok("");
        }

        static void ShopRoutes()
        {
            On("batch_vip/get_fictitious_card_num", c =>
            {
                if (c.Me.TeamId == 0)
                    return Ok("");
                return Ok(c.S.SchoolCards.Where(x => x.TeamId == c.Me.TeamId).Select(x => x.GoodsCode).Distinct()
                    .Select(code => new { code, name = c.S.GoodsByCode(code)?.Name ?? code, num = CardsLeft(c.S, c.Me.TeamId, code) }).ToList());
            });

            // A teacher asks the dean to open goods for some students with the school's cards.
            On("batch_vip/create_one_key_batch_order", c =>
            {
                var cls = c.S.ClassById(c.Int("class_id"));
                if (!CanManage(c, cls))
                    return Fail("班级不存在", NotExists);
                if (c.Me.TeamId == 0)
                    return Fail("您还没有加入学校", ErrorParam);
                var ids = c.List("student_ids");
                if (ids.Count == 0 || ids.Any(x => !cls.StudentIds.Contains(x)))
                    return Fail("请选择班级中的学生", ErrorParam);
                if (c.S.GoodsByCode(c.Str("code")) == null)
                    return Fail("商品不存在", ErrorParam);
                c.S.BatchOrders.Add(new BatchOrder
                {
                    Id = c.S.NewId().ToString(),
                    TeamId = c.Me.TeamId,
                    TeacherId = c.Me.Id,
                    ClassId = cls.Id,
                    GoodsCode = c.Str("code"),
                    StudentIds = ids,
                    CreateTime = ServerState.Now,
                });
                ImNotify(c.S, c.S.TeamOf(c.Me)?.DeanId, ImRequestVip, c.S.BatchOrders[^1].Id);
                c.Changed = true;
                return Ok("");
            });

            // op 3: the dean's waiting requests.
            On("batch_vip/get_one_key_batch_order", c =>
            {
                var team = DeanTeam(c);
                var list = team == null ? new List<object>() : c.S.BatchOrders.Where(x => x.TeamId == team.Id && x.State == 0).OrderByDescending(x => x.CreateTime).Select(x => BatchOrderJson(c.S, x)).ToList();
                return Ok(new { waited_list = list });
            });

            On("batch_vip/get_one_key_batch_order_by_id", c =>
            {
                var o = c.S.BatchOrders.FirstOrDefault(x => x.Id == c.Str("id") && x.TeamId == c.Me.TeamId);
                return o == null ? Fail("订单已失效或不存在", NotExists) : Ok(BatchOrderJson(c.S, o));
            });

            // op 1: confirm (uses the school's cards and opens the goods' course), op 2: cancel.
            On("batch_vip/handle_one_key_batch_order", c =>
            {
                var team = DeanTeam(c);
                var o = c.S.BatchOrders.FirstOrDefault(x => x.Id == c.Str("id"));
                if (o == null || team == null || o.TeamId != team.Id)
                    return Fail("订单已失效或不存在", NotExists);
                if (o.State != 0)
                    return Fail("订单已处理过了", DoneAlready);
                if (c.Str("op") == "1")
                {
                    var g = c.S.GoodsByCode(o.GoodsCode);
                    if (g == null)
                        return Fail("商品不存在", NotExists);
                    if (CardsLeft(c.S, team.Id, o.GoodsCode) < o.StudentIds.Count)
                        return Fail("学校剩余的卡不足", ErrorServer);
                    foreach (var sid in o.StudentIds)
                    {
                        var batch = c.S.SchoolCards.First(x => x.TeamId == team.Id && x.GoodsCode == o.GoodsCode && x.Uses.Count < x.Total);
                        batch.Uses.Add(new CardUse { StudentId = sid, ClassId = o.ClassId, TeacherId = o.TeacherId, DeanId = c.Me.Id, Time = ServerState.Now });
                        var st = c.S.StudentById(sid);
                        if (st != null && g.CourseId != 0)
                            OpenCourse(st, g.CourseId, g.ValidTime);
                    }
                    o.State = 1;
                }
                else
                    o.State = 2;
                o.OpTime = ServerState.Now;
                Notify(c, o.TeacherId, "订阅信息", $"学校已{(o.State == 1 ? "开通" : "取消")}您为{o.StudentIds.Count}名学生申请的订阅");
                c.Changed = true;
                return Ok("");
            });

            // The school's card purchases of the last daynum days and who got each card.
            On("batch_vip/get_school_order_detail", c =>
            {
                var team = c.S.TeamOf(c.Me);
                if (team == null)
                    return Ok(new List<object>());
                var dean = c.S.AccountById(team.DeanId);
                var since = ServerState.Now - c.Int("daynum", 90) * 86400L;
                return Ok(c.S.SchoolCards.Where(x => x.TeamId == team.Id && x.CreateTime >= since).Select(b => new
                {
                    order_id = b.OrderId,
                    goods_item_code = b.GoodsCode,
                    goods_item_name = c.S.GoodsByCode(b.GoodsCode)?.Name ?? b.GoodsCode,
                    create_time = b.CreateTime.ToString(),
                    create_time_string = TimeText(b.CreateTime),
                    used_num = b.Uses.Count.ToString(),
                    total_num = b.Total.ToString(),
                    student_detail_list = b.Uses.Select(u =>
                    {
                        var st = c.S.StudentById(u.StudentId);
                        var t = c.S.AccountById(u.TeacherId);
                        return new
                        {
                            student_phone = st?.Phone ?? "",
                            student_name = st?.Name ?? "",
                            class_name = c.S.ClassById(u.ClassId)?.Name ?? "",
                            teacher_phone = t?.Phone ?? "",
                            teacher_name = t?.Name ?? "",
                            dean_name = dean?.Name ?? "",
                            dean_phone = dean?.Phone ?? "",
                            op_time_string = TimeText(u.Time),
                            op_time = u.Time.ToString(),
                        };
                    }).ToList(),
                }).ToList());
            });

            // The history: class requests and card requests of the school (a teacher sees their own), optionally of the last daynum days.
            On("batch_vip/get_request_and_batch_order", c =>
            {
                var team = c.S.TeamOf(c.Me);
                var dean = team != null && team.DeanId == c.Me.Id;
                var since = c.F.ContainsKey("daynum") ? ServerState.Now - c.Int("daynum") * 86400L : 0;
                return Ok(new
                {
                    class_info_list = c.S.Requests.Where(x => (dean ? x.TeamId == team.Id : x.FromId == c.Me.Id) && x.SendTime >= since)
                        .Select(x => ClassNewsJson(c.S, x)).ToList(),
                    orders_list = c.S.BatchOrders.Where(x => (dean ? x.TeamId == team.Id : x.TeacherId == c.Me.Id) && x.CreateTime >= since)
                        .Select(x => OrderNewsJson(c.S, x)).ToList(),
                });
            });

            On("purchase/goods_list", c => Ok(c.S.Catalog.Goods.Select(g => new { id = g.Id, code = g.Code, name = g.Name, valid_time = g.ValidTime }).ToList()));

            // Base64(JSON [{student_id, codes:[goods code]}]) → one row per goods: unit price in hundredths and its students.
            On("purchase/calc_price", c =>
            {
                var rows = (JArray)c.Base64Json("data");
                var byCode = new Dictionary<string, List<string>>();
                foreach (var r in rows)
                    foreach (var code in r["codes"] ?? new JArray())
                    {
                        if (c.S.GoodsByCode((string)code) == null)
                            return Fail("商品不存在：" + code, ErrorParam);
                        if (!byCode.TryGetValue((string)code, out var list))
                            byCode[(string)code] = list = new List<string>();
                        list.Add((string)r["student_id"]);
                    }
                if (byCode.Count == 0)
                    return Fail("没有选择任何订阅项", ErrorParam);
                return Ok(byCode.Select(kv =>
                {
                    var g = c.S.GoodsByCode(kv.Key);
                    return new { Price = (double)g.Price, Name = g.Name, Code = g.Code, Students = kv.Value };
                }).ToList());
            });

            // The order string the Alipay SDK would get, and the order number.
            On("purchase/alipay_batch_order", c =>
            {
                var fail = PlaceOrder(c, "A");
                if (fail != null)
                    return fail;
                var o = c.S.Orders.Last();
                // Unlike a real Alipay app-pay order string, which carries sign, sign_type,
                // charset, timestamp and version and puts out_trade_no and total_amount inside a
                // biz_content JSON, this one has only a fixed app_id and the two amounts as plain
                // parameters. Amount is read in hundredths, so 12345 is sent as
                // total_amount=123.45.
                return Ok(new { data = $"app_id=stand-in&method=alipay.trade.app.pay&out_trade_no={o.Id}&total_amount={o.Amount / 100.0:0.00}", order = o.Id });
            });

            // WeChat Pay parameters (Base64 JSON) and the order number.
            On("purchase/wxpay_batch_order", c =>
            {
                var fail = PlaceOrder(c, "W");
                if (fail != null)
                    return fail;
                var o = c.S.Orders.Last();
                // The fields follow WeChat Pay's app request: partnerid, prepayid, package
                // "Sign=WXPay", noncestr, timestamp and sign. WeChat Pay needs a sign computed
                // with the merchant key and a prepay id it issued itself, but here the ids are
                // fixed, the prepay id is built from the order number and the sign is a constant.
                var pay = new { AppId = "stand-in", PartnerId = "stand-in", PrepayId = "prepay" + o.Id, NonceStr = o.Id, Timestamp = ServerState.Now.ToString(), Package = "Sign=WXPay", Sign = "unsigned" };
                return Ok(new { return_data = B64(JsonConvert.SerializeObject(pay)), order = o.Id });
            });

            On("purchase/alipay_verify", c => VerifyOrder(c, "A"));
            On("purchase/wxpay_verify", c => VerifyOrder(c, "W"));

            On("purchase/fail_order", c =>
            {
                var o = c.S.Orders.FirstOrDefault(x => x.Id == c.Str("order") && x.TeacherId == c.Me.Id);
                if (o == null)
                    return Fail("订单不存在", NotExists);
                if (o.State == "unpaid")
                    o.State = "failed";
                c.Changed = true;
                return Ok("");
            });
        }
    }
}
