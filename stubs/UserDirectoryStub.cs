// Stand-in for the outside sign-in and user directory service, which cannot be had here. It reads
// its users from users.json beside it and answers the three questions the service asks.
using System.Text.Json;

namespace PetCareStubs;

/// <summary>
/// A signed-in user of the directory. Role is Director, SuperUser or Distributor.
/// </summary>
public class StubUser {
    public string Code { get; set; }
    public string Name { get; set; }
    public string Token { get; set; }
    public string OrganizationCode { get; set; }
    public string Role { get; set; }
}

/// <summary>
/// Sign-in and user directory stand-in.
/// </summary>
public class UserDirectoryStub {
    private readonly List<StubUser> _users;

    public UserDirectoryStub(string usersFile) {
        _users = JsonSerializer.Deserialize<List<StubUser>>(File.ReadAllText(usersFile))!;
    }

    /// <summary>
    /// The user signed in with this token; an empty or unknown token fails with "invalid token".
    /// </summary>
    public StubUser GetUserByToken(string? token) =>
        _users.FirstOrDefault(x => !string.IsNullOrEmpty(token) && x.Token == token) ?? throw new UnauthorizedAccessException("invalid token");

    public string? GetUserName(string? code) => _users.FirstOrDefault(x => x.Code == code)?.Name;

    /// <summary>
    /// One page (PageIndex from 1) of the users of one role, Keyword on Code and Name.
    /// </summary>
    public (List<StubUser> Users, int TotalCount) GetUsersPage(string role, string? keyword, int pageIndex, int pageSize) {
        var users = _users.Where(x => x.Role == role && (string.IsNullOrEmpty(keyword)
            || x.Code.Contains(keyword, StringComparison.OrdinalIgnoreCase) || x.Name.Contains(keyword, StringComparison.OrdinalIgnoreCase))).ToList();
        return (users.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList(), users.Count);
    }
}
