// Stands in for the backend's portal services: agent level, agreement signing, bank details, inventory and the member avatars.
using System.IO.Compression;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Server;

public static class Portal
{
    public static void Map(WebApplication app, Store db)
    {
        app.Get("user/getagentlevel", r =>
        {
            var m = db.Member(r.Q("id"));
            return new { MemberCode = m?.Code ?? "", AgentLevel = m?.AgentLevel ?? "" };
        });

        app.Get("Agreement/SignAgreement", r =>
        {
            lock (db)
            {
                var m = db.Member(r.Q("AgentCode"));
                var version = r.Q("AgreementVersion");
                var ok = m != null && version != "";
                if (ok) m.AgreementVersion = version;
                return new { Success = ok, Error = !ok, AgreementVersion = m?.AgreementVersion ?? "" };
            }
        });

        app.Get("Bank/GetAgentBankDetails", r =>
        {
            var b = db.Member(r.Q("AgentCode"))?.Bank;
            return new { Error = b == null, Existed = b != null, Mdl = b };
        });

        app.Get("Inventory/Inventory", r =>
        {
            lock (db)
            {
                var stock = db.StockOf(r.Q("AgentCode"));
                return new
                {
                    Error = false,
                    lst = stock.Select(s => new
                    {
                        s.CurrentAgentCode, serialno = s.SerialNo, created_dt = s.CreatedDate, modified_dt = s.ModifiedDate,
                        countserialno = stock.Count(o => o.Item_Code == s.Item_Code).ToString()
                    })
                };
            }
        });

        // Member avatars: the seeded ImageUrl is http://images.example/images/avatar/CODE.png.
        app.MapGet("/images/avatar/{file}", (string file) =>
        {
            var m = db.Member(Path.GetFileNameWithoutExtension(file));
            return m == null ? Results.NotFound() : Results.Bytes(Png(m.Code), "image/png");
        });
    }

    // A 16x16 picture in one colour taken from the member code.
    static byte[] Png(string code)
    {
        var h = (uint)code.Aggregate(17, (a, c) => a * 31 + c);
        var raw = new byte[16 * 49];
        for (var y = 0; y < 16; y++)
            for (var x = 0; x < 16; x++)
            {
                raw[y * 49 + 1 + x * 3] = (byte)h;
                raw[y * 49 + 2 + x * 3] = (byte)(h >> 8);
                raw[y * 49 + 3 + x * 3] = (byte)(h >> 16);
            }
        var z = new MemoryStream();
        using (var zs = new ZLibStream(z, CompressionLevel.Optimal, true)) zs.Write(raw);
        var png = new MemoryStream();
        png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
        Chunk(png, "IHDR", new byte[] { 0, 0, 0, 16, 0, 0, 0, 16, 8, 2, 0, 0, 0 });
        Chunk(png, "IDAT", z.ToArray());
        Chunk(png, "IEND", Array.Empty<byte>());
        return png.ToArray();
    }

    static void Chunk(Stream s, string type, byte[] data)
    {
        var body = System.Text.Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
        s.Write(BigEndian((uint)data.Length));
        s.Write(body);
        var crc = 0xFFFFFFFFu;
        foreach (var b in body)
        {
            crc ^= b;
            for (var k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320u ^ (crc >> 1) : crc >> 1;
        }
        s.Write(BigEndian(~crc));
    }

    static byte[] BigEndian(uint v) => new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };
}
