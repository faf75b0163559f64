using System;

// A received package without its "data" bytes or "checksum".
public class ROTIllegalArgumentException : Exception
{
}

// A received package whose checksum does not match its data.
public class MD5ChecksumException : Exception
{
}
