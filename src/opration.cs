/// <summary>
/// Four arithmetic operation values, declared in order from addition to division.
/// </summary>
public enum opration {Addition, Subtraction, Multipilication, Division};
