using System.Numerics;
using LiteDB;
using WingInterfaceLibrary.PetCare;
using WingInterfaceLibrary.Result;

namespace WingPetCareService.DBService;

/// <summary>
/// Shared ground of the data services: the one LiteDatabase, new codes, paging, keyword and date
/// filters, removal into the removed-records collection, and the names filled on every read.
/// </summary>
public abstract class PetCareDBServiceBase {
    protected readonly LiteDatabase Db;

    protected PetCareDBServiceBase(LiteDatabase db) {
        Db = db;
    }

    protected static string NewCode() => Guid.NewGuid().ToString("N");

    /// <summary>
    /// The number after the last one: its trailing ASCII digits plus one, same width; "000001" when none.
    /// </summary>
    protected static string NextNumber(string? last) {
        if (string.IsNullOrEmpty(last)) {
            return "000001";
        }
        var digits = new string(last.Reverse().TakeWhile(char.IsAsciiDigit).Reverse().ToArray());
        var next = (digits.Length == 0 ? BigInteger.Zero : BigInteger.Parse(digits)) + 1;
        return last[..^digits.Length] + next.ToString().PadLeft(digits.Length, '0');
    }

    protected static bool HasKeyword(string? keyword, params string?[] fields) =>
        string.IsNullOrEmpty(keyword) || fields.Any(x => x?.Contains(keyword, StringComparison.OrdinalIgnoreCase) == true);

    protected static bool InRange(DateTime time, DateTime? start, DateTime? end) =>
        (start == null || time >= start) && (end == null || time <= end);

    /// <summary>
    /// One page of the already filtered and ordered records, PageIndex counting from 1.
    /// </summary>
    protected PageResult<T> Page<T>(IEnumerable<T> records, int pageIndex, int pageSize) {
        var all = records.ToList();
        return new PageResult<T> {
            PageIndex = pageIndex,
            PageSize = pageSize,
            TotalCount = all.Count,
            PageData = all.Skip((pageIndex - 1) * pageSize).Take(pageSize).Select(Named).ToList()
        };
    }

    /// <summary>
    /// Keeps the record with the reason, the operator and the time in the removed-records
    /// collection, then takes it out of its own collection.
    /// </summary>
    protected bool Remove<T>(string code, string? remark, string operatorCode) {
        var records = Db.GetCollection<T>();
        var record = string.IsNullOrEmpty(code) ? default : records.FindById(code);
        if (record == null) {
            return false;
        }
        Db.GetCollection("RemovedRecord").Insert(new BsonDocument {
            ["Type"] = typeof(T).Name,
            ["Code"] = code,
            ["Remark"] = remark,
            ["OperatorCode"] = operatorCode,
            ["RemoveTime"] = DateTime.Now,
            ["Record"] = Db.Mapper.ToDocument(record)
        });
        return records.Delete(code);
    }

    /// <summary>
    /// Stores a new record: a new Code where it is empty, CreateTime (and UpdateTime where the type
    /// has one) now; returns the Code.
    /// </summary>
    protected string Create<T>(T record) {
        var code = typeof(T).GetProperty("Code")!;
        if (string.IsNullOrEmpty(code.GetValue(record) as string)) {
            code.SetValue(record, NewCode());
        }
        var now = DateTime.Now;
        typeof(T).GetProperty("CreateTime")!.SetValue(record, now);
        typeof(T).GetProperty("UpdateTime")?.SetValue(record, now);
        Db.GetCollection<T>().Insert(record);
        return (string)code.GetValue(record)!;
    }

    /// <summary>
    /// Writes a found record back (UpdateTime now where the type has one); false when there is none.
    /// </summary>
    protected bool Update<T>(T? record, Action<T> write) {
        if (record == null) {
            return false;
        }
        write(record);
        typeof(T).GetProperty("UpdateTime")?.SetValue(record, DateTime.Now);
        return Db.GetCollection<T>().Update(record);
    }

    protected T? Find<T>(string? code) => string.IsNullOrEmpty(code) ? default : Db.GetCollection<T>().FindById(code);

    /// <summary>
    /// Fills MemberName, PetName and OrganizationName from this database, where the record has them.
    /// </summary>
    protected T Named<T>(T record) {
        if (record != null) {
            SetName(record, "MemberName", Find<PetCareMemberDTO>(Code(record, "MemberCode"))?.Name);
            SetName(record, "PetName", Find<PetCarePetInfoDTO>(Code(record, "PetCode"))?.Name);
            SetName(record, "OrganizationName", Find<PetCareOrganizationResult>(Code(record, "OrganizationCode"))?.Name);
        }
        return record;
    }

    private static string? Code(object record, string name) => record.GetType().GetProperty(name)?.GetValue(record) as string;

    private static void SetName(object record, string name, string? value) => record.GetType().GetProperty(name)?.SetValue(record, value);
}
