/*
 * Drives packet handling between two peered sides: packets are generated by the entity types,
 * turned into bytes and fed to a side's ReceiveAsync, and the tests assert on events raised on
 * that side's Context. Waiter tests create the waiter before the response bytes are fed in and
 * then await it; delivery tests send through a LoopbackSender to the other side and count the
 * sends. Products gives each product a fresh Guid and a numbered name, so names show order and
 * Guids pick out responses.
 */
using System.Text;
using PacketParser;
using PacketParser.Assistance;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs;
using PacketParser.TransferLayer.Waiters;
using PacketParser.TransferLayer.Waiters.Accounting.Hesab;
using PacketParser.TransferLayer.Waiters.Accounting.Product;
using PacketParserExample;
using Xunit;

namespace Tests
{
    public class PacketJobsTests
    {
        /// <summary>
        /// b is built with Peer already set to a, and a is then pointed back at b, linking the two
        /// sides in both directions.
        /// </summary>
        private static (Side a, Side b) Pair()
        {
            var a = new Side();
            var b = new Side { Peer = a };
            a.Peer = b;
            return (a, b);
        }

        private static List<WebProduct> Products(int count)
            => Enumerable.Range(1, count).Select(i => new WebProduct { Guid = Guid.NewGuid(), Name = "p" + i }).ToList();

        [Fact]
        public async Task PartsRaiseTheEntityEventsAndCompleteWithTheLastPart()
        {
            var (_, b) = Pair();
            var names = new List<string>();
            var complete = new List<bool>();
            // Records names in arrival order, and for each part whether PacketManager reports the
            // packet reference complete.
            b.Context.WebProduct.OnSaveRequest += (s, e) =>
            {
                names.AddRange(e.ConnectionData.Select(p => p.Name));
                complete.Add(InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId));
                return Task.CompletedTask;
            };
            // One item over MaxItemsPerPart forces a second part, so PacketManager is expected to
            // answer false for the first part and true for the last, with names keeping product
            // order across parts.
            var products = Products(Utilities.MaxItemsPerPart + 1);
            foreach (var packet in products.GeneratePackets(PacketType.Product, (short)ProductActions.SaveRequest, deliveryRequest: false))
                await b.ReceiveAsync(packet.ToBytes());
            Assert.Equal(products.Select(p => p.Name), names);
            Assert.Equal(new[] { false, true }, complete);

            var groups = new List<string>();
            b.Context.WebCusGroup.OnReadResponse += (s, e) => { groups.AddRange(e.ConnectionData.Select(g => g.Name)); return Task.CompletedTask; };
            b.Context.WebMoein.OnReadResponse += (s, e) => { groups.AddRange(e.ConnectionData.Select(m => m.Name)); return Task.CompletedTask; };
            b.Context.WebProductAttribute.OnReadResponse += (s, e) => { groups.AddRange(e.ConnectionData.Select(a => a.Value)); return Task.CompletedTask; };
            // The three read responses are fed in sequence, so the handlers must yield g1, m1 and
            // the attribute's Value Red, not its Name, in that order.
            foreach (var packet in WebCusGroup.GenerateReadResponse(new[] { new WebCusGroup { Guid = Guid.NewGuid(), Name = "g1" } })
                .Concat(WebMoein.GenerateReadResponse(new[] { new WebMoein { Guid = Guid.NewGuid(), Name = "m1" } }, false, 0))
                .Concat(WebProductAttribute.GenerateReadResponse(new[] { new WebProductAttribute { Guid = Guid.NewGuid(), Name = "Colour", Value = "Red" } }, false, 0)))
                await b.ReceiveAsync(packet.ToBytes());
            Assert.Equal(new[] { "g1", "m1", "Red" }, groups);
        }

        [Fact]
        public async Task APacketOfUnknownTypeRaisesNothing()
        {
            var (_, b) = Pair();
            var raised = false;
            b.Context.WebProduct.OnSaveRequest += (s, e) => { raised = true; return Task.CompletedTask; };
            // Casting -7 gives a PacketType no handler matches; the packet is still expected to
            // parse without error and keep that type, but OnSaveRequest must not fire.
            var ret = await b.ReceiveAsync(new Packet((PacketType)(-7), (short)ProductActions.SaveRequest, Json.ToBytesJson(Products(1))).ToBytes());
            Assert.False(ret.HasError);
            Assert.Equal((PacketType)(-7), ret.value.PacketType);
            Assert.False(raised);
        }

        [Fact]
        public async Task ADeliveryReadRequestRaisesOnReadRequest()
        {
            var (_, b) = Pair();
            var read = new List<Guid>();
            b.Context.WebDelivery.OnReadRequest += (s, e) => { read.AddRange(e.Requests.Select(r => r.Guid)); return Task.CompletedTask; };
            var guid = Guid.NewGuid();
            // The read request carries a Guid and an entity part; the handler must see the same
            // Guid in e.Requests.
            foreach (var packet in WebDelivery.GenerateReadRequest(new[] { new DeliveryReadModel { Guid = guid, Entity = EntityPart.Product } }))
                await b.ReceiveAsync(packet.ToBytes());
            Assert.Equal(new[] { guid }, read);
        }

        [Fact]
        public async Task ReadRequestsHandOnTheirModifiedDate()
        {
            var (_, b) = Pair();
            var modified = new DateTime(2024, 5, 6, 7, 8, 9);
            var read = new List<DateTime>();
            b.Context.WebAghsatShakhsi.OnReadRequest += (s, e) => { read.Add(e.Modified); return Task.CompletedTask; };
            b.Context.WebPrdGroup.OnReadRequest += (s, e) => { read.Add(e.Modified); return Task.CompletedTask; };
            b.Context.WebAghsatAshkhas.OnReadRequest += (s, e) => { read.Add(e.Modified); return Task.CompletedTask; };
            b.Context.WebTafsilGroup.OnReadRequest += (s, e) => { read.Add(e.Modified); return Task.CompletedTask; };
            // Four read requests go through the side's ReceiveAsync, and each handler adds the
            // Modified date it receives.
            foreach (var packet in new[] { WebAghsatShakhsi.GenerateReadRequest(0, modified), WebPrdGroup.GenerateReadRequest(modified), WebAghsatAshkhas.GenerateReadRequest(0, modified), WebTafsilGroup.GenerateReadRequest(0, modified) })
                await b.ReceiveAsync(packet.ToBytes());
            // WebTafsilLevel is fed directly through DataReceived with the shared connection id
            // and b's connection, making five dates in all, each equal to the one sent.
            var level = new WebTafsilLevel();
            level.OnReadRequest += (s, e) => { read.Add(e.Modified); return Task.CompletedTask; };
            await level.DataReceived(WebTafsilLevel.GenerateReadRequest(0, modified), Side.ConnectionId, b.Connection);
            Assert.Equal(Enumerable.Repeat(modified, 5), read);
        }

        [Fact]
        public async Task CustomerAddressAndSettingSaveResponsesComeBackWithTheirOutcome()
        {
            var (a, _) = Pair();
            var saved = new List<bool>();
            // Only side a is used here: a save response fed into a raises a's own OnSaveResponse
            // with its Success flag.
            a.Context.WebCustomerAddress.OnSaveResponse += (s, e) => { saved.Add(e.Success); return Task.CompletedTask; };
            await a.ReceiveAsync(WebCustomerAddress.GenerateSaveResponse(true).ToBytes());
            Assert.Equal(new[] { true }, saved);

            // The waiter for the MaxDiscount setting exists before the response is fed in; a
            // response whose status is false must come out as HasError.
            using var waiter = new SettingWaiter(a.Context.Guid, "MaxDiscount");
            foreach (var packet in WebApplicationSetting.GenerateSaveResponse(new[] { new SaveResponse(0, Guid.NewGuid(), DateTime.Now, false, "refused") }))
                await a.ReceiveAsync(packet.ToBytes());
            Assert.True((await waiter.WaitForSaveResponse(3000)).HasError);
        }

        [Fact]
        public async Task DiscountCouponWaiterReturnsTheSaveResponseThatComesBack()
        {
            var (a, _) = Pair();
            var guid = Guid.NewGuid();
            // Created before the response is fed in; WaitForSaveResponse is expected to return the
            // response whose Guid matches.
            var waiter = new DiscountCouponWaiter(a.Context, guid, CancellationToken.None, 5000);
            foreach (var packet in WebDiscountCoupon.GenerateSaveResponse(new[] { new SaveResponse(0, guid, DateTime.Now, true, "saved") }))
                await a.ReceiveAsync(packet.ToBytes());
            var ret = await waiter.WaitForSaveResponse("test");
            Assert.Equal(guid, ret.value.Guid);
            Assert.True(ret.value.SaveResultStatus);

            var other = Guid.NewGuid();
            // With two responses in one batch, the second waiter must take the one carrying its
            // own Guid, not the first in the list.
            var second = new DiscountCouponWaiter(a.Context, other, CancellationToken.None, 5000);
            foreach (var packet in WebDiscountCoupon.GenerateSaveResponse(new[] { new SaveResponse(0, guid, DateTime.Now, true, "saved"), new SaveResponse(0, other, DateTime.Now, true, "saved") }))
                await a.ReceiveAsync(packet.ToBytes());
            ret = await second.WaitForSaveResponse("test");
            Assert.Equal(other, ret.value.Guid);
            Assert.True(ret.value.SaveResultStatus);
        }

        [Fact]
        public async Task DeleteWaiterReturnsWhenTheSyncDeleteResponseComes()
        {
            var (a, _) = Pair();
            // The wait starts before the Product delete response with the same value 3 is fed in,
            // so the response arrives while waiting and the task gives true.
            using var waiter = new PacketParser.TransferLayer.GetDeleteResponsePacket(a.Connection.HashId, 3, 3000, CancellationToken.None, EntityPart.Product, a.Context.Guid);
            var wait = waiter.WaitForDeleteDonePacket();
            await a.ReceiveAsync(Sync.GenerateDeleteResponse(EntityPart.Product, 3).ToBytes());
            Assert.True(await wait);
        }

        [Fact]
        public async Task DeliveryResendsUntilTheResponseComes()
        {
            var (a, b) = Pair();
            b.Context.WebProduct.OnSaveRequest += (s, e) => Task.CompletedTask;
            // With Lose set to 1 and a fifth argument of 3, the test expects success after exactly
            // two sends.
            var sender = new LoopbackSender(b) { Lose = 1 };
            var packet = WebProduct.GenerateSaveRequest(Products(1), 0).Single();
            Assert.True(await PacketDeliveryManager.Send(sender, packet, a.Context, 1, 3, 0, Side.ConnectionId));
            Assert.Equal(2, sender.Sent);
            // Once b stops answering delivery, a call with a fifth argument of 1 must return
            // false.
            b.AnswerDelivery = false;
            Assert.False(await PacketDeliveryManager.Send(sender, packet, a.Context, 1, 1, 0, Side.ConnectionId));
        }

        [Fact]
        public async Task DeliveryGivesUpAfterItsRetriesWithNoResponse()
        {
            var (a, b) = Pair();
            // With no delivery answer and a fifth argument of 2, Send is expected to send twice,
            // return false and leave SendResult false.
            b.AnswerDelivery = false;
            b.Context.WebProduct.OnSaveRequest += (s, e) => Task.CompletedTask;
            var sender = new LoopbackSender(b);
            var packet = WebProduct.GenerateSaveRequest(Products(1), 0).Single();
            Assert.False(await PacketDeliveryManager.Send(sender, packet, a.Context, 1, 2, 0, Side.ConnectionId));
            Assert.Equal(2, sender.Sent);
            Assert.False(packet.SendResult);
        }

        [Fact]
        public async Task ProductWaiterReturnsTheSaveResponseThatComesBack()
        {
            var (a, b) = Pair();
            // b answers the save request by generating save responses and feeding them straight
            // into a, so the reply arrives within the same receive call.
            b.Context.WebProduct.OnSaveRequest += async (s, e) =>
            {
                var responses = e.ConnectionData.Select(p => new SaveResponse(0, p.Guid, DateTime.Now, true, "saved " + p.Name)).ToList();
                foreach (var packet in WebProduct.GenerateSaveResponse(responses))
                    await a.ReceiveAsync(packet.ToBytes());
            };
            var products = Products(2);
            // The waiter targets the second product, so the match has to be made by Guid, giving
            // the message saved p2.
            var waiter = new ProductWaiter(a.Context, products[1].Guid, CancellationToken.None, 5000);
            foreach (var packet in WebProduct.GenerateSaveRequest(products, 0, deliveryRequest: false))
                await b.ReceiveAsync(packet.ToBytes());
            var ret = await waiter.WaitForSaveResponse("test");
            Assert.Equal(products[1].Guid, ret.value.Guid);
            Assert.Equal("saved p2", ret.value.Shortmessage);
            Assert.True(ret.value.SaveResultStatus);
        }

        [Fact]
        public async Task ProductWaiterTimesOutWhenNoResponseComes()
        {
            var (a, _) = Pair();
            // With 300 ms and no response, the waiter reports HasError and a false status.
            var ret = await new ProductWaiter(a.Context, Guid.NewGuid(), CancellationToken.None, 300).WaitForSaveResponse("test");
            Assert.True(ret.HasError);
            Assert.False(ret.value.SaveResultStatus);

            var waiter = new DiscountCouponWaiter(a.Context, Guid.NewGuid(), CancellationToken.None, 300);
            // A 100 ms pause between creating the waiter and waiting must not change the outcome:
            // with no response it still ends in an error.
            await Task.Delay(100);
            ret = await waiter.WaitForSaveResponse("test");
            Assert.True(ret.HasError);
            Assert.False(ret.value.SaveResultStatus);
        }
    }
}
