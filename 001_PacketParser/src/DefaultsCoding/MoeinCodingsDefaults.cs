/*
 * Supplies fixed Guid identifiers as read-only properties, and each getter parses one hard-coded
 * string literal with Guid.Parse. The class has no fields, so every instance returns the same
 * values and no call order matters. ParentDefaults exposes one shared instance of it as
 * MoeinCoding. Because a getter body runs again on every read, each access parses its string anew
 * and returns a Guid equal to the one returned before. Code that checks against these values
 * depends on Guid value equality, not on getting back the same object.
 */
using System;

namespace PacketParser.DefaultsCoding;

/// <summary>
/// Has no constructor arguments and no state, so a caller can build its own instance or use
/// ParentDefaults.MoeinCoding and get the same results.
/// </summary>
public class MoeinCodingsDefaults
{
    /// <summary>
    /// The =&gt; form makes this a get-only computed property with no setter and no backing field,
    /// so nothing can replace the value at run time. Guid.Parse throws FormatException on a
    /// malformed literal. A typo that breaks the 8-4-4-4-12 hex layout therefore compiles and only
    /// fails when the property is first read.
    /// </summary>
    public Guid CLSMoein7 => Guid.Parse("de65a38a-6e81-4fab-8fed-24dc9a45d897");

    /// <summary>
    /// The numeric suffixes do not follow declaration order: 7, then 37, then 4, then 29982.
    /// Neither position in the class nor the number in a name links one value to another, so look
    /// members up by name only.
    /// </summary>
    public Guid CLSMoein37 => Guid.Parse("568c5d1d-d3f0-4a95-b43c-7693308d56ad");

    public Guid CLSMoein4 => Guid.Parse("f168e284-8755-4d7b-94b5-bc0ce1a4697b");

    /// <summary>
    /// Editing any literal in this class changes the identifier itself, so anything that stored or
    /// compared the old value no longer matches it.
    /// </summary>
    public Guid CLSMoein29982 => Guid.Parse("215e08ec-253d-4a10-a217-2462d8600226");

    public Guid CLSMoein29981 => Guid.Parse("b0936e2f-5573-4584-b769-631ae194bca7");

    public Guid CLSMoein29980 => Guid.Parse("2102951e-1667-44ab-a6a3-8b94c93eed79");

    public Guid CLSMoein29979 => Guid.Parse("5323a457-9b8f-4dfc-8378-d7e376a6b11a");

    public Guid CLSMoein29978 => Guid.Parse("711df10a-86ff-4c4c-8314-0cec37b765ec");

    public Guid CLSMoein29976 => Guid.Parse("e1f57f7b-fa60-413d-aa77-c97b937026f7");

    public Guid CLSMoein9 => Guid.Parse("03eca9a4-6917-4647-a0a1-ac4749d34dfd");

    public Guid CLSMoein29973 => Guid.Parse("d321d4a9-ddd3-4ec6-8fb3-373c54e108da");

    public Guid CLSMoein29972 => Guid.Parse("ff97124a-579f-4962-bc27-86917f079759");

    public Guid CLSMoein29971 => Guid.Parse("b3591f5e-30ea-44e6-ab42-900de87f8fec");

    public Guid CLSMoein29969 => Guid.Parse("5e8bf600-a3a6-45d0-8cf5-d602beb9b74e");

    public Guid CLSMoein29968 => Guid.Parse("e86b67f8-92e4-4b17-9f82-a586da9b6d9c");

    public Guid CLSMoein29967 => Guid.Parse("8d475c77-d5cb-48cb-8b57-9283538183bb");

    public Guid CLSMoein29966 => Guid.Parse("02bc274b-3266-4cdd-b971-ad30713b58f1");

    public Guid CLSMoein29962 => Guid.Parse("a96b288d-5ae3-4b7a-9535-de288f09839b");

    public Guid CLSMoein29960 => Guid.Parse("4d4c9a88-bf21-4e0e-9772-d40de2aafb18");

    public Guid CLSMoein29959 => Guid.Parse("94c599b1-1bdc-453b-8562-fb06ddf5167f");

    /// <summary>
    /// This literal is in uppercase hex. Guid.Parse ignores case, so the result equals a Guid
    /// written in lowercase with the same digits. Guid.ToString() writes lowercase, so comparing
    /// the text against this literal as written fails on case even when the Guids are equal.
    /// </summary>
    public Guid CLSMoein5 => Guid.Parse("06E50123-99C4-4C00-BB5A-A2D3D4D09FDC");

    /// <summary>
    /// Unlike its neighbours, this name ends in a word instead of a number. The class gives it no
    /// special behaviour: it is a constant Guid like the others.
    /// </summary>
    public Guid CLSMoeinProductEnd => Guid.Parse("debaa33a-9f27-486f-87f1-700257547051");

    public Guid CLSMoein50 => Guid.Parse("b80ebdc3-295c-43d0-af96-9920efe44b3c");

    public Guid CLSMoein29957 => Guid.Parse("7d73c51a-a1ce-4381-82d8-a42fbd3d86bb");

    public Guid CLSMoein29953 => Guid.Parse("183c140b-cfe8-43f9-b8d4-de8ca5853f6e");

    public Guid CLSMoein29952 => Guid.Parse("fe46ba2f-3f2d-4346-8447-98556881501e");

    public Guid CLSMoein29951 => Guid.Parse("1fe02c29-5677-4db9-be3d-175af8eb737c");

    public Guid CLSMoein29950 => Guid.Parse("1795d9cb-fb7e-4a7b-a8bd-ca055b8c8501");

    public Guid CLSMoein29949 => Guid.Parse("38427fb7-05e5-40da-a559-2168f07e28b9");

    public Guid CLSMoein29948 => Guid.Parse("538f1b68-5bfb-456c-90d2-03b5fb8afe74");

    public Guid CLSMoein29947 => Guid.Parse("579ac512-f2bf-4410-9c4b-6e13c3731f56");

    public Guid CLSMoein29946 => Guid.Parse("77826843-0c1b-4eb9-bd08-3ec0fa26497a");

    public Guid CLSMoein29945 => Guid.Parse("57511c6a-9d9b-4900-a31e-46b5526362cd");

    public Guid CLSMoein29944 => Guid.Parse("87fa2165-f7ed-4524-94f2-204dfddfc28b");

    public Guid CLSMoein29943 => Guid.Parse("af31cc50-44fb-400e-895e-afb1f7627441");

    public Guid CLSMoein29942 => Guid.Parse("67a88505-0b42-407b-a722-3d7fceaddd3c");

    public Guid CLSMoein27 => Guid.Parse("40a64512-1b39-4e4d-9e73-0833f09cd8fe");

    public Guid CLSMoein29915 => Guid.Parse("356e1718-70d0-4cf9-ba57-44e0b2874718");

    public Guid CLSMoein25 => Guid.Parse("b09c9a1d-7c25-469d-9911-31990303dc5e");

    public Guid CLSMoein29914 => Guid.Parse("58b73b5b-461a-48af-acd6-d416b333b99f");

    public Guid CLSMoein29913 => Guid.Parse("b6bff621-310b-44fd-838f-a3329874f69c");

    public Guid CLSMoein24 => Guid.Parse("85fe21b4-b78b-415a-832c-2d732fc346a1");

    public Guid CLSMoein29912 => Guid.Parse("ac774902-1bb7-4dce-9e82-b906726aa299");

    public Guid CLSMoein29911 => Guid.Parse("ae9adb52-6d96-4c7e-9a30-18c65abb4fc8");

    public Guid CLSMoein29910 => Guid.Parse("84c3b586-99d8-4ec7-904d-60f0f452d308");

    public Guid CLSMoein29908 => Guid.Parse("66ee63c6-0a45-428a-a8b2-f379f76947f1");

    public Guid CLSMoein29907 => Guid.Parse("c29926d5-ac97-4134-9426-f54e176b3ce9");

    public Guid CLSMoein29906 => Guid.Parse("c90be261-239f-4748-9c2f-aded5242c950");

    public Guid CLSMoein29905 => Guid.Parse("640116ea-cab9-44ad-b85e-1b48ab88297d");

    public Guid CLSMoein29904 => Guid.Parse("de483301-cfb4-4a24-aaed-5f9aeab45f04");

    public Guid CLSMoein29903 => Guid.Parse("e234c6f7-b2c2-4ca3-8835-a7a355b1c024");

    public Guid CLSMoein29902 => Guid.Parse("c1ae3e54-7733-4d39-9c1d-10e5eb7bef44");

    public Guid CLSMoein26 => Guid.Parse("ab90750a-3d0a-4938-a967-230aa46c6e7c");

    public Guid CLSMoein29890 => Guid.Parse("b7b91ddc-f6d4-4922-81dc-bddd9f051e0b");

    public Guid CLSMoein29889 => Guid.Parse("61979076-288b-46d2-a755-42754a3ca32e");

    public Guid CLSMoein29888 => Guid.Parse("87267193-3125-4236-b613-7e8477a4041a");

    public Guid CLSMoein29887 => Guid.Parse("31de3d3f-bb66-41c4-8c31-f1532594f07b");

    public Guid CLSMoein29886 => Guid.Parse("cceac98f-8f49-4529-b615-fa1a5d1302ab");

    public Guid CLSMoein29884 => Guid.Parse("639433fa-b124-4e99-99b6-47b0fd9f1801");

    public Guid CLSMoein29883 => Guid.Parse("aa1428d7-e24f-489b-ba97-5618e696ce66");

    public Guid CLSMoein29882 => Guid.Parse("a2690294-9c1d-46a2-9770-6b58fbce6718");

    public Guid CLSMoein29881 => Guid.Parse("2177b911-7600-43b9-b193-0feb379685b8");

    public Guid CLSMoein29880 => Guid.Parse("6b502a38-c4d3-4631-9990-6c24a8cc7b81");

    public Guid CLSMoein29879 => Guid.Parse("fc53b2fe-8877-4eb1-b029-b75990b0868e");

    public Guid CLSMoein29877 => Guid.Parse("588cb1a0-51ae-436d-aa9a-66002fd5fe76");

    public Guid CLSMoein29876 => Guid.Parse("9835015a-15c6-4344-a2b4-30357469f14a");

    public Guid CLSMoein29875 => Guid.Parse("cecdaf75-cbd5-4f38-83b3-6ca1de036b96");

    public Guid CLSMoein29872 => Guid.Parse("5543b137-efc9-446c-a065-f03c4dc2206e");

    public Guid CLSMoein29871 => Guid.Parse("dd4bf836-84b6-45fa-8f55-d5e3c613c412");

    public Guid CLSMoein29870 => Guid.Parse("a1b9e15e-e3d3-40d3-a372-23428babdb63");

    public Guid CLSMoein29869 => Guid.Parse("4847afba-c9f6-4e80-8751-72d80203aba0");

    public Guid CLSMoein29868 => Guid.Parse("71fbc7b6-0234-4585-86df-07c327944b04");

    public Guid CLSMoein29867 => Guid.Parse("3dddb6f3-b1a0-4df7-8895-c635f3849ab5");

    public Guid CLSMoein29866 => Guid.Parse("fcfa0c4a-271a-4bba-8070-5b302d5c1406");

    public Guid CLSMoein29865 => Guid.Parse("708f6ea3-9d41-4ab0-b61a-8b0dc0a6018a");

    public Guid CLSMoein28 => Guid.Parse("5d8fe3c0-06d3-458b-944e-b21db9511b45");

    public Guid CLSMoein29861 => Guid.Parse("9393a6c9-3fbe-4fb4-abb7-af96c694c665");

    public Guid CLSMoein29860 => Guid.Parse("a80382c0-1877-43ca-bde9-a86d572c9be1");

    public Guid CLSMoein29859 => Guid.Parse("eac4c873-ff8d-4a0a-a1ad-763680f6d5bd");

    public Guid CLSMoein29858 => Guid.Parse("26d5a94f-c8b7-426c-805c-1ed1b9769382");

    public Guid CLSMoein10 => Guid.Parse("77213d7f-7b3b-43a2-abe5-e813ee427986");

    public Guid CLSMoein29855 => Guid.Parse("ffef9efb-6e5b-42a1-9963-c509c49afb5a");

    public Guid CLSMoein29854 => Guid.Parse("398ce59d-1fb8-49f6-83da-3efba259f897");

    public Guid CLSMoein29853 => Guid.Parse("89a37334-c832-46a9-afc5-c57c97ee10bd");

    public Guid CLSMoein29852 => Guid.Parse("db153429-238f-4733-b764-8de0694a6636");

    public Guid CLSMoein29851 => Guid.Parse("954706d4-ff41-4034-8f7a-4b29f7239f62");

    public Guid CLSMoein29850 => Guid.Parse("1b02d936-7497-4957-b76a-10272e1f7c14");

    public Guid CLSMoein29849 => Guid.Parse("f160ab23-8656-48e4-b82d-47e04ab6fd7d");

    public Guid CLSMoein29848 => Guid.Parse("73d22e4b-704f-4cef-92c2-c13cda7c82f2");

    public Guid CLSMoein29847 => Guid.Parse("eb650961-b704-406b-b5f1-eea7b05da624");

    public Guid CLSMoein29846 => Guid.Parse("756ad6a6-8e64-4a3c-bd15-22e98fcf6951");

    public Guid CLSMoein29845 => Guid.Parse("c1a5c13a-c9ca-4920-b569-9bb7cd4bfbd5");

    public Guid CLSMoein29844 => Guid.Parse("19b4d94f-8a37-4083-808d-acbc08387782");

    public Guid CLSMoein29843 => Guid.Parse("d2b64304-293b-4dea-a320-ab7ac6941824");

    public Guid CLSMoein29842 => Guid.Parse("b54c081a-c735-4df0-ae74-2a4636b2e95d");

    public Guid CLSMoein29841 => Guid.Parse("a3172e04-05fd-4716-b6ec-84a936a1385a");

    public Guid CLSMoein49 => Guid.Parse("f6d35b46-c857-4614-aa63-a9c56acdfee3");

    public Guid CLSMoein29839 => Guid.Parse("6b40bf50-2fd6-43bf-baa9-c6d7c7042d0f");

    public Guid CLSMoein29838 => Guid.Parse("6667f038-9fe5-4b6d-96dc-58863681e5cb");

    public Guid CLSMoein29837 => Guid.Parse("814d8ac1-bae2-465c-9ed4-865838ec064b");

    public Guid CLSMoein29835 => Guid.Parse("d3d7c6b9-65d0-4e7f-8705-cb9fbd60d2ed");

    public Guid CLSMoein29834 => Guid.Parse("e47a9d21-2f71-49b2-8905-c9fb7851f11e");

    public Guid CLSMoein29832 => Guid.Parse("292658c2-3d41-4c3c-aabc-966782c163f1");

    public Guid CLSMoein29830 => Guid.Parse("969c2ba1-95b7-4a15-b9df-de71afbc24f6");

    public Guid CLSMoein29829 => Guid.Parse("5af8df55-d4c6-4733-89a0-c10dd08afcf6");

    public Guid CLSMoein29827 => Guid.Parse("2c586113-5476-4c39-99b1-5118bfcbca2d");

    public Guid CLSMoein29826 => Guid.Parse("a474349c-6252-4b0b-86fd-c43c6fdb69ef");

    public Guid CLSMoein29824 => Guid.Parse("5eb7b259-3f36-4f5e-a23b-f5d098567a71");

    public Guid CLSMoein29823 => Guid.Parse("49f5efd9-b282-406f-bc88-396630d46735");

    public Guid CLSMoein29822 => Guid.Parse("cce37d45-bef2-412e-8c2e-5130f7979589");

    public Guid CLSMoein29820 => Guid.Parse("0392e21e-9ee5-41d4-ad4c-2be01cd8bf53");

    public Guid CLSMoein29818 => Guid.Parse("7e038924-3e16-4c52-b99b-7419ebc7ed88");

    public Guid CLSMoein29816 => Guid.Parse("503ce2c0-b30a-46bb-9d90-9984c035c69b");

    public Guid CLSMoein29815 => Guid.Parse("30cf040e-4d29-495d-86c2-fb8f05a3b80c");

    public Guid CLSMoein29813 => Guid.Parse("608558fc-5492-49b2-990b-9c65f294dc84");

    public Guid CLSMoein29811 => Guid.Parse("6a605cc1-2041-4bcf-9c75-1073c34e1ae5");

    public Guid CLSMoein15 => Guid.Parse("922bdaf3-a1f5-4837-8f48-80cf9c4563e2");

    public Guid CLSMoein29810 => Guid.Parse("f27d743e-26fc-481b-b46d-5d26b7cdfce6");

    public Guid CLSMoein29809 => Guid.Parse("5ebdb3ef-3d84-4475-862e-be9acf70e8b3");

    public Guid CLSMoein29807 => Guid.Parse("e190ce97-33c5-4d60-a876-9cb59bccc9a4");

    public Guid CLSMoein29805 => Guid.Parse("24d6b8ac-e43b-4a23-8e57-64acea08aba3");

    public Guid CLSMoein29804 => Guid.Parse("46af2ea6-a4fc-4a63-972e-c5c6d8f855f1");

    public Guid CLSMoein29803 => Guid.Parse("28969592-f59e-4189-ad1a-2d209412f413");

    public Guid CLSMoein29802 => Guid.Parse("3e02aec4-27fb-4386-bddf-2af1fb8fc127");

    public Guid CLSMoein29801 => Guid.Parse("7b314037-e3cc-4548-a750-33f69c3a663f");

    public Guid CLSMoein29799 => Guid.Parse("156361b4-be39-4821-a2fe-fdccc8fc77fd");

    public Guid CLSMoein29798 => Guid.Parse("4692c3bb-9582-4820-90ff-8c07cbbb936c");

    public Guid CLSMoein29796 => Guid.Parse("3a3c0f62-f53c-48d0-99d9-fd1b029e685b");

    public Guid CLSMoein29794 => Guid.Parse("acd21f60-d89b-4ac5-a043-30203e75ee6e");

    /// <summary>
    /// The short-numbered and five-digit names in this run are interleaved, so grouping by the
    /// number's length shows nothing about the values.
    /// </summary>
    public Guid CLSMoein16 => Guid.Parse("129d0009-d2b6-4358-99c5-0ab4a2e385fa");

    public Guid CLSMoein38 => Guid.Parse("a4078768-c21c-468d-8d84-c21c13b8e456");

    public Guid CLSMoein32 => Guid.Parse("715426cc-1b6d-4ddf-8d1e-4fc1bfd94b42");

    public Guid CLSMoein20 => Guid.Parse("cb423e6e-1d31-462d-a812-9553a8de8ddb");

    public Guid CLSMoein29783 => Guid.Parse("8705efe9-71a5-4101-9239-a0dd7666fdc0");

    public Guid CLSMoein29782 => Guid.Parse("190cfd2e-0afd-4e37-89dc-03db593a4cfc");

    public Guid CLSMoein23 => Guid.Parse("302c26de-a9e9-47b4-92bd-27159b9541df");

    public Guid CLSMoein29 => Guid.Parse("17bbce55-23c9-4d1e-a66a-032f2e7ad23a");

    public Guid CLSMoein29776 => Guid.Parse("fe68514f-dbc3-4af4-b509-297f6d6d4625");

    public Guid CLSMoein30 => Guid.Parse("3be99711-5693-4910-91e6-03be2a7f9b25");

    public Guid CLSMoein35 => Guid.Parse("039c9fe7-61ee-4a3b-ae7d-bd71ba809947");

    public Guid CLSMoein29780 => Guid.Parse("c146fae5-7544-4539-b9a3-1a7780252c8f");

    public Guid CLSMoein17 => Guid.Parse("f0a466da-81fa-4e56-81d6-d00007604c36");

    public Guid CLSMoein31 => Guid.Parse("830f93d1-3bb3-4830-9879-aeff439b7e69");

    public Guid CLSMoein33 => Guid.Parse("8f4dde26-1bcf-49e7-acae-ef6a1a3842ad");

    public Guid CLSMoein21 => Guid.Parse("f4ce0079-dde0-4c59-9cad-cffe33bd2c6d");

    public Guid CLSMoein51 => Guid.Parse("1b3b45da-c6fc-4a16-98a2-b0026cba7e9a");

    public Guid CLSMoein48 => Guid.Parse("88d5e543-03de-4139-a175-cbcc789e6df5");

    public Guid CLSMoein34 => Guid.Parse("48b04ec4-dc5c-43f2-99c5-80674bcb66f1");

    public Guid CLSMoein29777 => Guid.Parse("06a82074-2c81-495d-addf-12492aae54c3");


    /// <summary>
    /// The extra blank line before this member separates nothing in code. All members here behave
    /// the same whatever their grouping.
    /// </summary>
    public Guid CLSMoein29997 => Guid.Parse("e14edb2a-e7ce-4053-b395-2606416e08bb");

    public Guid CLSMoein29996 => Guid.Parse("8e7d27bf-7bf7-4cd6-a046-eb125fa483bb");

    /// <summary>
    /// 29994 is declared before 29995. Order has no effect, because each property is independent
    /// and evaluated only when read.
    /// </summary>
    public Guid CLSMoein29994 => Guid.Parse("954b410c-a5c9-481c-9e35-eb5decc4ba96");

    public Guid CLSMoein29995 => Guid.Parse("31bf6767-a8ac-42c2-8e70-21c36aff3e96");

    /// <summary>
    /// Underscore-separated names are ordinary identifiers here, and the parts carry no meaning the
    /// code acts on.
    /// </summary>
    public Guid CLSMoein_HesabEntezami_Digaran => Guid.Parse("f53fd96c-b60d-4af1-bce9-038aabb52571");

    public Guid CLSMoein_HesabEntezami_Ma => Guid.Parse("5ddbfd6c-d46a-4e0b-ac2e-b7c2e8a9f43c");

    public Guid CLSMoein3 => Guid.Parse("a6152267-96f2-4fd1-a07b-ad4e5d5d58fc");

    public Guid CLSMoein11 => Guid.Parse("20ab6ca5-1bc5-4920-9622-8aa234b3be4b");

    public Guid CLSMoein43 => Guid.Parse("0534f376-86fa-4402-a512-3f16a0b434e7");
    /// <summary>
    /// This literal and the next are in uppercase hex. As with the others, parsing ignores case, so
    /// only textual comparisons see a difference.
    /// </summary>
    public Guid CLSMoein42 => Guid.Parse("2ABA2C8A-3C1E-4705-A3F2-A42D5B1439C5");
    public Guid CLSMoein40 => Guid.Parse("D3354FB4-A838-4A23-BAF3-1C0A0E39D396");
    /// <summary>
    /// This name starts with lowercase "cls", unlike the "CLS" members above. C# member names are
    /// case-sensitive, so callers must use exactly this spelling.
    /// </summary>
    public Guid clsMoeinPenalty => Guid.Parse("f6479a47-6940-4d8e-95e0-94c35ed975f2");



}
