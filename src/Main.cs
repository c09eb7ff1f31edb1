/*
 * Implements the robotManager IProduct lifecycle for a product whose work happens in a modal
 * Profiles_Converters.FormMain window, and holds a table of static texts decrypted once when the
 * type loads. Start creates the window, raises the _isLaunched flag and then blocks inside
 * ShowDialog until the window closes. Stop clears that flag, and Dispose runs Stop before writing
 * its own status. Every lifecycle method takes its status, log and error texts from the decrypted
 * fields, and catches every exception so that a failure is logged with a prefix instead of
 * reaching the caller. IsStarted reports the flag, and the internal static accessors hand out the
 * remaining texts to other code in the assembly.
 */
using System;
using System.Windows.Controls;
using robotManager.Helpful;
using robotManager.Products;
using Logging = robotManager.Helpful.Logging;
using StringCipher = StringDecryptor;

/// <summary>
/// The host works with instances through IProduct. _form and _isLaunched belong to one instance,
/// while all the text fields are static and shared by every instance.
/// </summary>
public class Main : IProduct
{
    /// <summary>
    /// Holds the window made by the latest Start call. Each Start replaces it, and the window is
    /// disposed once ShowDialog returns. So outside a running Start call it is either null, before
    /// the first Start, or a form that has already been disposed.
    /// </summary>
    private Profiles_Converters.FormMain _form;
    /// <summary>
    /// Set true by Start just before the window opens, and false by Stop. Closing the window does
    /// not reset it, so IsStarted stays true after the dialog returns until Stop or Dispose runs.
    /// </summary>
    private bool _isLaunched;

    /// <summary>
    /// These ten fields hold the lifecycle texts. Each is assigned once in InitializeStrings and
    /// read back only through the accessor method with the matching name, for example
    /// _initializeStatus through InitializeStatus().
    /// </summary>
    private static string _initializeStatus;
    private static string _initializeMessage;
    /// <summary>
    /// _initializeError, _disposeError, _startError and _stopError are used as prefixes. The caught
    /// exception is appended with string concatenation, which calls Exception.ToString, so the
    /// logged line holds the prefix followed by the exception type, message and stack trace.
    /// </summary>
    private static string _initializeError;
    private static string _disposeStatus;
    private static string _disposeMessage;
    private static string _disposeError;
    private static string _startStatus;
    private static string _startError;
    private static string _stopStatus;
    private static string _stopError;
    /// <summary>
    /// _text11 through _text163 are never read by the methods of this class. They leave it only
    /// through the Text11 to Text163 accessors, so renaming or removing one field means changing
    /// its assignment, its accessor and every caller of that accessor.
    /// </summary>
    private static string _text11;
    private static string _text12;
    private static string _text13;
    private static string _text14;
    private static string _text15;
    private static string _text16;
    private static string _text17;
    private static string _text18;
    private static string _text19;
    private static string _text20;
    private static string _text21;
    private static string _text22;
    private static string _text23;
    private static string _text24;
    private static string _text25;
    private static string _text26;
    private static string _text27;
    private static string _text28;
    private static string _text29;
    private static string _text30;
    private static string _text31;
    private static string _text32;
    private static string _text33;
    private static string _text34;
    private static string _text35;
    private static string _text36;
    private static string _text37;
    private static string _text38;
    private static string _text39;
    private static string _text40;
    private static string _text41;
    private static string _text42;
    private static string _text43;
    private static string _text44;
    private static string _text45;
    private static string _text46;
    private static string _text47;
    private static string _text48;
    private static string _text49;
    private static string _text50;
    private static string _text51;
    private static string _text52;
    private static string _text53;
    private static string _text54;
    private static string _text55;
    private static string _text56;
    private static string _text57;
    private static string _text58;
    private static string _text59;
    private static string _text60;
    private static string _text61;
    private static string _text62;
    private static string _text63;
    private static string _text64;
    private static string _text65;
    private static string _text66;
    private static string _text67;
    private static string _text68;
    private static string _text69;
    private static string _text70;
    private static string _text71;
    private static string _text72;
    private static string _text73;
    private static string _text74;
    private static string _text75;
    private static string _text76;
    private static string _text77;
    private static string _text78;
    private static string _text79;
    private static string _text80;
    private static string _text81;
    private static string _text82;
    private static string _text83;
    private static string _text84;
    private static string _text85;
    private static string _text86;
    private static string _text87;
    private static string _text88;
    private static string _text89;
    private static string _text90;
    private static string _text91;
    private static string _text92;
    private static string _text93;
    private static string _text94;
    private static string _text95;
    private static string _text96;
    private static string _text97;
    private static string _text98;
    private static string _text99;
    private static string _text100;
    private static string _text101;
    private static string _text102;
    private static string _text103;
    private static string _text104;
    private static string _text105;
    private static string _text106;
    private static string _text107;
    private static string _text108;
    private static string _text109;
    private static string _text110;
    private static string _text111;
    private static string _text112;
    private static string _text113;
    private static string _text114;
    private static string _text115;
    private static string _text116;
    private static string _text117;
    private static string _text118;
    private static string _text119;
    private static string _text120;
    private static string _text121;
    private static string _text122;
    private static string _text123;
    private static string _text124;
    private static string _text125;
    private static string _text126;
    private static string _text127;
    private static string _text128;
    private static string _text129;
    private static string _text130;
    private static string _text131;
    private static string _text132;
    private static string _text133;
    private static string _text134;
    private static string _text135;
    private static string _text136;
    private static string _text137;
    private static string _text138;
    private static string _text139;
    private static string _text140;
    private static string _text141;
    private static string _text142;
    private static string _text143;
    private static string _text144;
    private static string _text145;
    private static string _text146;
    private static string _text147;
    private static string _text148;
    private static string _text149;
    private static string _text150;
    private static string _text151;
    private static string _text152;
    private static string _text153;
    private static string _text154;
    private static string _text155;
    private static string _text156;
    private static string _text157;
    private static string _text158;
    private static string _text159;
    private static string _text160;
    private static string _text161;
    private static string _text162;
    private static string _text163;

    /// <summary>
    /// Runs once, before the first instance is created or any static member is used, so every
    /// accessor returns a decrypted value rather than null. If a Decrypt call throws here, the
    /// runtime wraps it in a TypeInitializationException. Every later use of Main, including
    /// creating an instance, then fails with that same exception, because the try/catch blocks in
    /// the lifecycle methods never get a chance to run.
    /// </summary>
    static Main()
    {
        InitializeStrings();
    }

    /// <summary>
    /// Only writes a status and a log line. It creates no window and leaves _isLaunched untouched,
    /// so IsStarted still depends only on Start and Stop.
    /// </summary>
    public void Initialize()
    {
        try
        {
            // Status is set before the log line is written. If setting it throws, the Write call
            // is skipped and control goes to the catch block.
            Logging.Status = InitializeStatus();
            Logging.Write(InitializeMessage());
        }
        catch (Exception e)
        {
            Logging.WriteError(InitializeError() + e, true);
        }
    }

    /// <summary>
    /// Does not dispose _form, because Start already does that after the window closes. Dispose
    /// only adds the stop step and its own status and log line.
    /// </summary>
    public void Dispose()
    {
        try
        {
            // Stop catches its own exceptions. A failure there is logged with the StopError
            // prefix, and Dispose still goes on to set its own status.
            Stop();
            // This status replaces the one Stop has just set. After Dispose, Logging.Status
            // therefore shows the dispose status, not the stop status.
            Logging.Status = DisposeStatus();
            Logging.Write(DisposeMessage());
        }
        catch (Exception e)
        {
            Logging.WriteError(DisposeError() + e, true);
        }
    }

    /// <summary>
    /// Creates a new window on every call, marks the product as launched, and then shows the window
    /// modally. ShowDialog blocks the calling thread until the window is closed, so Start returns
    /// only after the user's session in the window has ended.
    /// </summary>
    public void Start()
    {
        try
        {
            // TopMost keeps the window above windows that are not topmost. This form is the only
            // user interface this class creates, since Settings returns null.
            _form = new Profiles_Converters.FormMain
            {
                TopMost = true
            };
            // The flag is raised before ShowDialog because that call does not return until the
            // window closes. If it were set afterwards, IsStarted would report false for the whole
            // time the window is open.
            _isLaunched = true;
            Logging.Status = StartStatus();
            // Waits here until the window is closed. The dialog result is ignored, so every way of
            // closing the window leads to the same Dispose call.
            _form.ShowDialog();
            // A closed dialog is not disposed by itself.
            _form.Dispose();
        }
        catch (Exception e)
        {
            Logging.WriteError(StartError() + e, true);
        }
    }

    /// <summary>
    /// Clears the flag and sets the stop status. It does not close or dispose a window, so calling
    /// Stop while Start is still blocked in ShowDialog leaves the window open.
    /// </summary>
    public void Stop()
    {
        try
        {
            // The flag is cleared before the status is written. Even if setting Status throws,
            // IsStarted already reports false.
            _isLaunched = false;
            Logging.Status = StopStatus();
        }
        catch (Exception e)
        {
            Logging.WriteError(StopError() + e, true);
        }
    }

    /// <summary>
    /// Show your settings GUI
    /// </summary>
    public UserControl Settings
    {
        // Always null, so the host gets no settings control from this product.
        get { return null; }
    }

    /// <summary>
    /// Is your product started ?
    /// </summary>
    public bool IsStarted
    {
        // Reads only the flag. It does not check whether _form is open, so the value follows the
        // Start and Stop calls rather than the lifetime of the window.
        get { return _isLaunched; }
    }

    /// <summary>
    /// Assigns each static text field once, in declaration order, by passing a fixed encrypted
    /// string to StringCipher.Decrypt and storing the result. The method is internal, so other code
    /// in the assembly can call it again, which reruns every Decrypt call and reassigns every
    /// field. On the first run, a failing call stops the method at that line and leaves every later
    /// field null.
    /// </summary>
    internal static void InitializeStrings()
    {
        // _initializeStatus and _initializeMessage receive the same encrypted input, and so do
        // _disposeStatus and _disposeMessage. They are still separate fields, so changing the
        // input of one leaves its twin as it was.
        _initializeStatus = StringCipher.Decrypt("9SCBwO+mLSPjJ7Ba/3FYO+ofHk3S0C7QUIdB8pnxSho=");
        _initializeMessage = StringCipher.Decrypt("9SCBwO+mLSPjJ7Ba/3FYO+ofHk3S0C7QUIdB8pnxSho=");
        // The four error prefixes are set here, in between the status and message texts. The
        // lifecycle methods reach them only through InitializeError, DisposeError, StartError and
        // StopError.
        _initializeError = StringCipher.Decrypt("WcNm6nSe2bk/qM2/4fJKRfySuELr7fnU6FQwwCHOPKHEFPtJgh5LU01X/o85D+ib");
        _disposeStatus = StringCipher.Decrypt("9SCBwO+mLSPjJ7Ba/3FYO6unP567re6zZpQ8AH0rk/o=");
        _disposeMessage = StringCipher.Decrypt("9SCBwO+mLSPjJ7Ba/3FYO6unP567re6zZpQ8AH0rk/o=");
        _disposeError = StringCipher.Decrypt("WcNm6nSe2bk/qM2/4fJKRX9EFCykHQ4s13XuNHNcx4KUAt1vWzlC+VzNi+jeeHye");
        _startStatus = StringCipher.Decrypt("9SCBwO+mLSPjJ7Ba/3FYO3vTvaqwfU2A/FeJ5wIRZ8I=");
        _startError = StringCipher.Decrypt("WcNm6nSe2bk/qM2/4fJKRQNPNOKFP/+dL+zy80/aPKo0JnMB7HRnccXseb02Asxq");
        _stopStatus = StringCipher.Decrypt("WcNm6nSe2bk/qM2/4fJKRaePnYSozKS1U3aKZXKTJQY=");
        _stopError = StringCipher.Decrypt("WcNm6nSe2bk/qM2/4fJKRWlTyaH8rm+VisJJFGDKgOsjcOfBVi0vPUsq5dzqC+Px");
        // Several text fields repeat an encrypted input used by another field. For example,
        // _text11, _text27 and _text29 share one input, as do _text23 and _text25, and also
        // _text14 and _text34. Editing one of these lines changes only its own field.
        _text11 = StringCipher.Decrypt("rZ41cE1mb5oKqbLxNFcdNOdQMs+p88KafDhZgbbCBV8=");
        _text12 = StringCipher.Decrypt("JiRCuKFa0XCCn0boDy4XZdmtdSgTOlcvyqY1BmaglvOeRvxJKd8ZYeyRdTroGQDNoqATSsYZbKdGWnAfUoe28AvcMJigrYsd4MbvXRZgcNSzwmKGeX3/hd3rw9hv3zsmUQlam9GeWYowj8IykLgApM24//c6qUXHa58Cx6azesQ9XjnJpAhoKx2Kg8nAsSjmEwdz3Y8pO/6DYaYzKchhOoOVkJK3AgMKHwfZ5OeOyyDcikcGx/qRJqLTjZUsyahIM6P9E0jvAzdu06PxOzrrWvBsstkOPE6/qJdA4QwVMw+fQFjkXtQkT6eDzw5Cwey3/8+PHZmbBEAUFe+jqd4VbacHbH9h1Ug/+eupjygW5m2NxFWVzCUMRZnh6fBBemg53gEOjf5l/0XIjDcWFIHwDg668l9pWS3QpzBucOKJhbR398pcIIJclvneqqf9xW7idrIu4PlKDT8lX6yTUV36Ev+qxfE/HxYMhBGAQI1vcg0=");
        // _text13 shares its encrypted input with _text38, _text46, _text62, _text104, _text133,
        // _text141, _text149 and _text158.
        _text13 = StringCipher.Decrypt("9rxbjb8aOlAR3F1Sf1TK7w==");
        _text14 = StringCipher.Decrypt("qnKNTdLWlA2HZ02Q3HnNgwp6U90v7BMSyCKNcErDjtI=");
        _text15 = StringCipher.Decrypt("NBNW8k3vUSzIBXhk6h1gKA==");
        _text16 = StringCipher.Decrypt("otYt7nyHLM8+B23s/1nndkG60RldGgks7YxIueJaQwmN6sUnFVlmEf9CeJVZTvPzW44w5zLH8xSmv97IVaOC1BavI3VHlQESdo2zI5/nU9A=");
        _text17 = StringCipher.Decrypt("LNP88HiTmYFjwMZ+XbxO2wZZFyQZ5TUO+KD/budqzkSpk+tOvI+Wxay9oqyfJMrx");
        _text18 = StringCipher.Decrypt("89mN2anYduEiVxJPBXr6I4MBmzXd/wl6jiXmnJnKGOJpFbjkVugqTbropWzv09XX6gSgq2Z36rDazkwzQenRvLJoexd4FptXCF0SNfvnYr4eBj/M1ExZFQ22BtCwbtFhgDuCGSGvqbdbW6cKWtFM1qoNRqiu4qRQRTn7uDdfryw=");
        _text19 = StringCipher.Decrypt("Y/A+ZRb0xZBQLBLu5QgQCw==");
        _text20 = StringCipher.Decrypt("9SCBwO+mLSPjJ7Ba/3FYOyQ4ppl/Fk/HLZDKD4P4Va3SatO7+IlaMji8KcqWNAdd");
        _text21 = StringCipher.Decrypt("D1RdOnUZQgVgacL0ZOpxW1TdsSplPmduc3KIhuZMdRY=");
        _text22 = StringCipher.Decrypt("a5QQJTRCCC6DVUTeLyB039TQzP14uxSsKe4STxKkDNI=");
        _text23 = StringCipher.Decrypt("PXv3YOLfUEUqLZzQlzlW1A==");
        _text24 = StringCipher.Decrypt("LI5tU3yiNLdU3RLL5ick5Q==");
        _text25 = StringCipher.Decrypt("PXv3YOLfUEUqLZzQlzlW1A==");
        _text26 = StringCipher.Decrypt("kOuoM/vvDZfQ9UlmQCqoqA==");
        _text27 = StringCipher.Decrypt("rZ41cE1mb5oKqbLxNFcdNOdQMs+p88KafDhZgbbCBV8=");
        _text28 = StringCipher.Decrypt("wetEJrMVZgSCgKHIl3asQA==");
        _text29 = StringCipher.Decrypt("rZ41cE1mb5oKqbLxNFcdNOdQMs+p88KafDhZgbbCBV8=");
        _text30 = StringCipher.Decrypt("ZcSU1UJQpRUl3DdBJ9s7kQ==");
        _text31 = StringCipher.Decrypt("ONHvdlvmHeiPy5t/l1pn0g==");
        _text32 = StringCipher.Decrypt("bsUPivReK395kuq2O1Xg0g==");
        _text33 = StringCipher.Decrypt("D4V9RMqHvOJWeLqwYf9kEw==");
        _text34 = StringCipher.Decrypt("qnKNTdLWlA2HZ02Q3HnNgwp6U90v7BMSyCKNcErDjtI=");
        _text35 = StringCipher.Decrypt("ju7uAM+nHKGFBf2WcGqxlw==");
        _text36 = StringCipher.Decrypt("aiZpNLREKcB/b0v0TOLgdg==");
        // _text37 shares its input with _text45, _text61, _text103, _text132, _text140, _text148
        // and _text157. In most of these cases it comes right before a field that shares _text13's
        // input.
        _text37 = StringCipher.Decrypt("Jx7xZ7weuxxr/LX9P8KH8w==");
        _text38 = StringCipher.Decrypt("9rxbjb8aOlAR3F1Sf1TK7w==");
        // _text39 shares its input with _text54, _text119, _text134 and _text160. _text40 shares
        // its input with _text55, _text98, _text117, _text120, _text135, _text143, _text152 and
        // _text161.
        _text39 = StringCipher.Decrypt("d7BpZZo5D1DGwCQJIyEhDwKTkpzWzso81BsnSch+xZQ=");
        _text40 = StringCipher.Decrypt("FDV3faUTFt5wT+dobl/4dg==");
        _text41 = StringCipher.Decrypt("9SCBwO+mLSPjJ7Ba/3FYOwOFNchOk4ajTeZmijvv4X0ruLuIRdqPe4oXAU/wZ+6DkgREKYl8MW7mrvaYj6iBbiRm3nSdxXkyYNXAaLnfUkY=");
        _text42 = StringCipher.Decrypt("9SCBwO+mLSPjJ7Ba/3FYOwOFNchOk4ajTeZmijvv4X2XOds0Cw2GszIASKD3HaShA53nCcWLOdnCnR9Wbm2cXSrf1mrrqnZBpxk4dUbLqh4=");
        _text43 = StringCipher.Decrypt("idTqeDw+DfpojX+5JgWhBw==");
        _text44 = StringCipher.Decrypt("nccgrLI9idBqUfUHsMLAiA==");
        _text45 = StringCipher.Decrypt("Jx7xZ7weuxxr/LX9P8KH8w==");
        _text46 = StringCipher.Decrypt("9rxbjb8aOlAR3F1Sf1TK7w==");
        _text47 = StringCipher.Decrypt("Kx60XlxNZYh10ZJVykyPng==");
        _text48 = StringCipher.Decrypt("H8PSlfuXBDj8i7DMYGmnjg==");
        // _text49 and _text50 are given the same input one after the other. In the same way,
        // _text48 matches _text76, _text95 and _text114, and _text53 matches _text106, _text115
        // and _text159.
        _text49 = StringCipher.Decrypt("JfzdF0fK4s+qRL6Ecw7lCQ==");
        _text50 = StringCipher.Decrypt("JfzdF0fK4s+qRL6Ecw7lCQ==");
        _text51 = StringCipher.Decrypt("3ylUvSpfyFPSLIuI8282rg==");
        _text52 = StringCipher.Decrypt("3tfQ/MdHY8rsc16bfdYybg==");
        _text53 = StringCipher.Decrypt("qOacV8E5IhfBYiHig3xwzA==");
        _text54 = StringCipher.Decrypt("d7BpZZo5D1DGwCQJIyEhDwKTkpzWzso81BsnSch+xZQ=");
        _text55 = StringCipher.Decrypt("FDV3faUTFt5wT+dobl/4dg==");
        _text56 = StringCipher.Decrypt("9SCBwO+mLSPjJ7Ba/3FYOwOFNchOk4ajTeZmijvv4X2OFygrugShD1h0Nzov4dzs1hS5XtSN4EUouEs+d43NOsZza8szVJETVJW7UdFBG0M=");
        _text57 = StringCipher.Decrypt("9SCBwO+mLSPjJ7Ba/3FYOwOFNchOk4ajTeZmijvv4X2p1YMFpOcoxBf3x6gyTZ36xV3OoyOcX5uerIQCeA68fgQABxjMnrTkIOrFZQ7/f74=");
        _text58 = StringCipher.Decrypt("Ocgp5nEHn6acpZHGAqIZZw==");
        _text59 = StringCipher.Decrypt("wm1X9lHYBtG1LyYnnn8ZxA==");
        _text60 = StringCipher.Decrypt("tplQXz3Pl7i313oYdmU3AA==");
        _text61 = StringCipher.Decrypt("Jx7xZ7weuxxr/LX9P8KH8w==");
        _text62 = StringCipher.Decrypt("9rxbjb8aOlAR3F1Sf1TK7w==");
        _text63 = StringCipher.Decrypt("Ocgp5nEHn6acpZHGAqIZZw==");
        _text64 = StringCipher.Decrypt("FcuSOA77f92yvdCQ7qTwyg==");
        _text65 = StringCipher.Decrypt("nSh+JsZ/KuBItbWpqPLJeg==");
        _text66 = StringCipher.Decrypt("MORVkUm1r0A3volLn58fqg==");
        _text67 = StringCipher.Decrypt("RY/zJJnFfOZYfvzUihOBOA==");
        _text68 = StringCipher.Decrypt("9LfzooyKrK3CiDEFHY92uQ==");
        _text69 = StringCipher.Decrypt("ywt8ehOKJupfv8XHGHJ1QQ==");
        _text70 = StringCipher.Decrypt("JfqzgjaSNe9qVlJfIqP43Q==");
        // _text71 through _text76 use the same six inputs, in the same order, as _text90 through
        // _text95 and _text109 through _text114. A change to one of these runs has to be repeated
        // in the others if they are meant to stay matched.
        _text71 = StringCipher.Decrypt("s02sL8SQwzwEzdJViBPE3Q==");
        _text72 = StringCipher.Decrypt("c9dk34ebu0eEuvcBBqIxCQ==");
        _text73 = StringCipher.Decrypt("ESVltSsHA04uop+O1TALtA==");
        _text74 = StringCipher.Decrypt("U94XY4VPZ0CzfHST2gc6Gw==");
        _text75 = StringCipher.Decrypt("gHAU0ukC0OROKKVa3WmVBQ==");
        _text76 = StringCipher.Decrypt("H8PSlfuXBDj8i7DMYGmnjg==");
        _text77 = StringCipher.Decrypt("eVJuHnMKFhlPrPQzoRNQyw==");
        _text78 = StringCipher.Decrypt("Lpo+fIIKFXU7BQSvbdubqA==");
        // _text79 shares its input with _text96, _text123, _text124, _text126 and _text150.
        _text79 = StringCipher.Decrypt("wE0DlRHqXdJjiyEZuQttsg==");
        _text80 = StringCipher.Decrypt("bA1nWYJlh/u+imCA3QImag==");
        _text81 = StringCipher.Decrypt("RY/zJJnFfOZYfvzUihOBOA==");
        _text82 = StringCipher.Decrypt("9LfzooyKrK3CiDEFHY92uQ==");
        _text83 = StringCipher.Decrypt("i2McIlDSCt/bRdqT0c2ZJQ==");
        _text84 = StringCipher.Decrypt("aN42KWdLJHHyqDfokAYEtw==");
        _text85 = StringCipher.Decrypt("++1JZtmR1e4si4V1kKK0gA==");
        _text86 = StringCipher.Decrypt("TjusJ3PkedFpDPTB7PEKIQ==");
        _text87 = StringCipher.Decrypt("HdCnG7xij3s1vF+MV/a9NQ==");
        // _text88 through _text95 repeat, entry for entry, the inputs of _text107 through
        // _text114.
        _text88 = StringCipher.Decrypt("g+iE+BbwkKsllzHKi+h8cw==");
        _text89 = StringCipher.Decrypt("yTTdXzsyT+LHkQ6MrWspIg==");
        _text90 = StringCipher.Decrypt("s02sL8SQwzwEzdJViBPE3Q==");
        _text91 = StringCipher.Decrypt("c9dk34ebu0eEuvcBBqIxCQ==");
        _text92 = StringCipher.Decrypt("ESVltSsHA04uop+O1TALtA==");
        _text93 = StringCipher.Decrypt("U94XY4VPZ0CzfHST2gc6Gw==");
        _text94 = StringCipher.Decrypt("gHAU0ukC0OROKKVa3WmVBQ==");
        _text95 = StringCipher.Decrypt("H8PSlfuXBDj8i7DMYGmnjg==");
        _text96 = StringCipher.Decrypt("wE0DlRHqXdJjiyEZuQttsg==");
        // _text97 shares its input with _text116, _text142 and _text151.
        _text97 = StringCipher.Decrypt("StcDxL5oS9ESmwfIwpzv6aR6J3xWVrQE7DjDfTCYa2Q=");
        _text98 = StringCipher.Decrypt("FDV3faUTFt5wT+dobl/4dg==");
        _text99 = StringCipher.Decrypt("9SCBwO+mLSPjJ7Ba/3FYOwOFNchOk4ajTeZmijvv4X3kvnBODK0pxJ6GLVWs+/86faiD0zS0R/xTBCLWbGzaWz+BGivIQHbZB+K7l6vwAYk=");
        _text100 = StringCipher.Decrypt("9SCBwO+mLSPjJ7Ba/3FYOwOFNchOk4ajTeZmijvv4X1n2c5fjlNiq7/vO6OyhcfGd7j4jb+TcoomGOw27guWAg/apFoRaNg2Dd2a5SMHKbk=");
        _text101 = StringCipher.Decrypt("wm1X9lHYBtG1LyYnnn8ZxA==");
        _text102 = StringCipher.Decrypt("IE8gg6X2k6prplz9aLWbQQ==");
        _text103 = StringCipher.Decrypt("Jx7xZ7weuxxr/LX9P8KH8w==");
        _text104 = StringCipher.Decrypt("9rxbjb8aOlAR3F1Sf1TK7w==");
        _text105 = StringCipher.Decrypt("JGyh/68UV2VcXwuzrSl0qw==");
        _text106 = StringCipher.Decrypt("qOacV8E5IhfBYiHig3xwzA==");
        _text107 = StringCipher.Decrypt("g+iE+BbwkKsllzHKi+h8cw==");
        _text108 = StringCipher.Decrypt("yTTdXzsyT+LHkQ6MrWspIg==");
        _text109 = StringCipher.Decrypt("s02sL8SQwzwEzdJViBPE3Q==");
        _text110 = StringCipher.Decrypt("c9dk34ebu0eEuvcBBqIxCQ==");
        _text111 = StringCipher.Decrypt("ESVltSsHA04uop+O1TALtA==");
        _text112 = StringCipher.Decrypt("U94XY4VPZ0CzfHST2gc6Gw==");
        _text113 = StringCipher.Decrypt("gHAU0ukC0OROKKVa3WmVBQ==");
        _text114 = StringCipher.Decrypt("H8PSlfuXBDj8i7DMYGmnjg==");
        _text115 = StringCipher.Decrypt("qOacV8E5IhfBYiHig3xwzA==");
        _text116 = StringCipher.Decrypt("StcDxL5oS9ESmwfIwpzv6aR6J3xWVrQE7DjDfTCYa2Q=");
        _text117 = StringCipher.Decrypt("FDV3faUTFt5wT+dobl/4dg==");
        _text118 = StringCipher.Decrypt("9SCBwO+mLSPjJ7Ba/3FYOwOFNchOk4ajTeZmijvv4X2DDft+3zEZpFr67kS+en+jAprekirV6HJVVL8nM6pas/i59mrjT+sp0DmGMvDGsnw=");
        _text119 = StringCipher.Decrypt("d7BpZZo5D1DGwCQJIyEhDwKTkpzWzso81BsnSch+xZQ=");
        _text120 = StringCipher.Decrypt("FDV3faUTFt5wT+dobl/4dg==");
        _text121 = StringCipher.Decrypt("9SCBwO+mLSPjJ7Ba/3FYOwOFNchOk4ajTeZmijvv4X2DDft+3zEZpFr67kS+en+j5GmQYQRloUtYPiR8Y9MNygeOBK+RBG7SlPaL9z+iUEA=");
        _text122 = StringCipher.Decrypt("9SCBwO+mLSPjJ7Ba/3FYOwOFNchOk4ajTeZmijvv4X1yGSr0ULY/NbdbTGHv9Rp3X4iheIsFfbZls4xIHeSENn1gMmeyCvq77xHAv2VsCUQ=");
        _text123 = StringCipher.Decrypt("wE0DlRHqXdJjiyEZuQttsg==");
        // _text123 and _text124 are given the same input in a row, and _text126 repeats it two
        // lines further down.
        _text124 = StringCipher.Decrypt("wE0DlRHqXdJjiyEZuQttsg==");
        _text125 = StringCipher.Decrypt("k87d4yaBQ8qyFHQZvJw95NCaIjYxT7NeREixLC0JTobp1827Gy40JcMFu741jMMT");
        _text126 = StringCipher.Decrypt("wE0DlRHqXdJjiyEZuQttsg==");
        _text127 = StringCipher.Decrypt("mCMSjb8yhFuT/RpRhlv+IT8z1fUi5MvREH3QV/iFbKs=");
        _text128 = StringCipher.Decrypt("XYvD9q5anB6YrdvBO4yB8601Hgc9HNyX6+oPspM6gvQ=");
        _text129 = StringCipher.Decrypt("FAJX9MtUVkmH9XrY1gpgkMCf/hxcNOVcibLKsNqBcXo=");
        _text130 = StringCipher.Decrypt("sgXV/yfe8PcF+Kj/TVbZ1w==");
        // _text36, _text131 and _text139 share one input. _text67 and _text68 are paired in the
        // same way with _text81 and _text82.
        _text131 = StringCipher.Decrypt("aiZpNLREKcB/b0v0TOLgdg==");
        _text132 = StringCipher.Decrypt("Jx7xZ7weuxxr/LX9P8KH8w==");
        _text133 = StringCipher.Decrypt("9rxbjb8aOlAR3F1Sf1TK7w==");
        _text134 = StringCipher.Decrypt("d7BpZZo5D1DGwCQJIyEhDwKTkpzWzso81BsnSch+xZQ=");
        _text135 = StringCipher.Decrypt("FDV3faUTFt5wT+dobl/4dg==");
        _text136 = StringCipher.Decrypt("9SCBwO+mLSPjJ7Ba/3FYOwOFNchOk4ajTeZmijvv4X3Iai4sV0kxjs0hTpSHEkRULOIkeCFHzEg0+1KauUfkjLHCTwS2hmmZJLBAib4ObBY=");
        _text137 = StringCipher.Decrypt("9SCBwO+mLSPjJ7Ba/3FYOwOFNchOk4ajTeZmijvv4X1zTtZkBj4xLeAESHi0+o0h06GBm4wHtzortUBzW9SdFhSM4tEB1JXVbL9HrQWqifo=");
        _text138 = StringCipher.Decrypt("ta4OuRCT3IPC21vL54dRzw==");
        _text139 = StringCipher.Decrypt("aiZpNLREKcB/b0v0TOLgdg==");
        _text140 = StringCipher.Decrypt("Jx7xZ7weuxxr/LX9P8KH8w==");
        _text141 = StringCipher.Decrypt("9rxbjb8aOlAR3F1Sf1TK7w==");
        _text142 = StringCipher.Decrypt("StcDxL5oS9ESmwfIwpzv6aR6J3xWVrQE7DjDfTCYa2Q=");
        _text143 = StringCipher.Decrypt("FDV3faUTFt5wT+dobl/4dg==");
        _text144 = StringCipher.Decrypt("9SCBwO+mLSPjJ7Ba/3FYOwOFNchOk4ajTeZmijvv4X3Iai4sV0kxjs0hTpSHEkRUHCieBgfN6uPmvrCd+vdR6vnlN/8X5N5npDZ/+6NLXnc=");
        _text145 = StringCipher.Decrypt("9SCBwO+mLSPjJ7Ba/3FYOwOFNchOk4ajTeZmijvv4X1zTtZkBj4xLeAESHi0+o0hEijNzy9FE+bxlxf7vcxajG2UQZGCj/2uk9jCR3w5DCk=");
        _text146 = StringCipher.Decrypt("BuDEPZkUpHevsCfx361rfA==");
        _text147 = StringCipher.Decrypt("xB5BpTBge4/h4tHJgVVa6Q==");
        _text148 = StringCipher.Decrypt("Jx7xZ7weuxxr/LX9P8KH8w==");
        _text149 = StringCipher.Decrypt("9rxbjb8aOlAR3F1Sf1TK7w==");
        _text150 = StringCipher.Decrypt("wE0DlRHqXdJjiyEZuQttsg==");
        _text151 = StringCipher.Decrypt("StcDxL5oS9ESmwfIwpzv6aR6J3xWVrQE7DjDfTCYa2Q=");
        _text152 = StringCipher.Decrypt("FDV3faUTFt5wT+dobl/4dg==");
        _text153 = StringCipher.Decrypt("9SCBwO+mLSPjJ7Ba/3FYOwOFNchOk4ajTeZmijvv4X2ELxOnl4KqwA7xQNHZvTAnQNvn38BEk+qV1JiDqLiQhjWUos2jyWiWE+sJrYl/SjZvt8DXg+v82VEvLEXqhYOm");
        _text154 = StringCipher.Decrypt("9SCBwO+mLSPjJ7Ba/3FYOwOFNchOk4ajTeZmijvv4X02GfIj0xvwvOEnxIirjXJLYk2FhW3uE6ID8eZktFAGa+UKSCxEF9pXu4MSHvUvXYDZyGYXOFCkQ0ISAujxrVKT");
        _text155 = StringCipher.Decrypt("LxjG/67JREvQ444pIuk/sA==");
        _text156 = StringCipher.Decrypt("cf5mHiHnCTkseWI+R92v+gTs24KNP6K4ZQ1BGPXkClU=");
        _text157 = StringCipher.Decrypt("Jx7xZ7weuxxr/LX9P8KH8w==");
        _text158 = StringCipher.Decrypt("9rxbjb8aOlAR3F1Sf1TK7w==");
        _text159 = StringCipher.Decrypt("qOacV8E5IhfBYiHig3xwzA==");
        _text160 = StringCipher.Decrypt("d7BpZZo5D1DGwCQJIyEhDwKTkpzWzso81BsnSch+xZQ=");
        _text161 = StringCipher.Decrypt("FDV3faUTFt5wT+dobl/4dg==");
        _text162 = StringCipher.Decrypt("9SCBwO+mLSPjJ7Ba/3FYOwOFNchOk4ajTeZmijvv4X2ELxOnl4KqwA7xQNHZvTAnhpZAC5OyR7DLNtBvDyVqMwCrXZMBYRcEijdhd1fHtB/AOg/EEFJTj848AyJ+qlqL");
        _text163 = StringCipher.Decrypt("9SCBwO+mLSPjJ7Ba/3FYOwOFNchOk4ajTeZmijvv4X02GfIj0xvwvOEnxIirjXJL3vzdTBWuOuoHgKVTtto47qXVH2fkHgqt/iUaMMi0qy+StOd2qdMzeEckzoy48UFO");
    }

    /// <summary>
    /// Each accessor returns its field as stored and does not decrypt on demand. Decryption is paid
    /// once, in the static constructor, and repeated calls return the same string instance unless
    /// InitializeStrings is run again.
    /// </summary>
    internal static string InitializeStatus() { return _initializeStatus; }
    internal static string InitializeMessage() { return _initializeMessage; }
    internal static string InitializeError() { return _initializeError; }
    internal static string DisposeStatus() { return _disposeStatus; }
    internal static string DisposeMessage() { return _disposeMessage; }
    internal static string DisposeError() { return _disposeError; }
    internal static string StartStatus() { return _startStatus; }
    internal static string StartError() { return _startError; }
    internal static string StopStatus() { return _stopStatus; }
    internal static string StopError() { return _stopError; }
    /// <summary>
    /// The number in each accessor name matches the field it returns, for example Text87 returns
    /// _text87. None of Text11 to Text163 is called inside this class.
    /// </summary>
    internal static string Text11() { return _text11; }
    internal static string Text12() { return _text12; }
    internal static string Text13() { return _text13; }
    internal static string Text14() { return _text14; }
    internal static string Text15() { return _text15; }
    internal static string Text16() { return _text16; }
    internal static string Text17() { return _text17; }
    internal static string Text18() { return _text18; }
    internal static string Text19() { return _text19; }
    internal static string Text20() { return _text20; }
    internal static string Text21() { return _text21; }
    internal static string Text22() { return _text22; }
    internal static string Text23() { return _text23; }
    internal static string Text24() { return _text24; }
    internal static string Text25() { return _text25; }
    internal static string Text26() { return _text26; }
    internal static string Text27() { return _text27; }
    internal static string Text28() { return _text28; }
    internal static string Text29() { return _text29; }
    internal static string Text30() { return _text30; }
    internal static string Text31() { return _text31; }
    internal static string Text32() { return _text32; }
    internal static string Text33() { return _text33; }
    internal static string Text34() { return _text34; }
    internal static string Text35() { return _text35; }
    internal static string Text36() { return _text36; }
    internal static string Text37() { return _text37; }
    internal static string Text38() { return _text38; }
    internal static string Text39() { return _text39; }
    internal static string Text40() { return _text40; }
    internal static string Text41() { return _text41; }
    internal static string Text42() { return _text42; }
    internal static string Text43() { return _text43; }
    internal static string Text44() { return _text44; }
    internal static string Text45() { return _text45; }
    internal static string Text46() { return _text46; }
    internal static string Text47() { return _text47; }
    internal static string Text48() { return _text48; }
    internal static string Text49() { return _text49; }
    internal static string Text50() { return _text50; }
    internal static string Text51() { return _text51; }
    internal static string Text52() { return _text52; }
    internal static string Text53() { return _text53; }
    internal static string Text54() { return _text54; }
    internal static string Text55() { return _text55; }
    internal static string Text56() { return _text56; }
    internal static string Text57() { return _text57; }
    internal static string Text58() { return _text58; }
    internal static string Text59() { return _text59; }
    internal static string Text60() { return _text60; }
    internal static string Text61() { return _text61; }
    internal static string Text62() { return _text62; }
    internal static string Text63() { return _text63; }
    internal static string Text64() { return _text64; }
    internal static string Text65() { return _text65; }
    internal static string Text66() { return _text66; }
    internal static string Text67() { return _text67; }
    internal static string Text68() { return _text68; }
    internal static string Text69() { return _text69; }
    internal static string Text70() { return _text70; }
    internal static string Text71() { return _text71; }
    internal static string Text72() { return _text72; }
    internal static string Text73() { return _text73; }
    internal static string Text74() { return _text74; }
    internal static string Text75() { return _text75; }
    internal static string Text76() { return _text76; }
    internal static string Text77() { return _text77; }
    internal static string Text78() { return _text78; }
    internal static string Text79() { return _text79; }
    internal static string Text80() { return _text80; }
    internal static string Text81() { return _text81; }
    internal static string Text82() { return _text82; }
    internal static string Text83() { return _text83; }
    internal static string Text84() { return _text84; }
    internal static string Text85() { return _text85; }
    internal static string Text86() { return _text86; }
    internal static string Text87() { return _text87; }
    internal static string Text88() { return _text88; }
    internal static string Text89() { return _text89; }
    internal static string Text90() { return _text90; }
    internal static string Text91() { return _text91; }
    internal static string Text92() { return _text92; }
    internal static string Text93() { return _text93; }
    internal static string Text94() { return _text94; }
    internal static string Text95() { return _text95; }
    internal static string Text96() { return _text96; }
    internal static string Text97() { return _text97; }
    internal static string Text98() { return _text98; }
    internal static string Text99() { return _text99; }
    internal static string Text100() { return _text100; }
    internal static string Text101() { return _text101; }
    internal static string Text102() { return _text102; }
    internal static string Text103() { return _text103; }
    internal static string Text104() { return _text104; }
    internal static string Text105() { return _text105; }
    internal static string Text106() { return _text106; }
    internal static string Text107() { return _text107; }
    internal static string Text108() { return _text108; }
    internal static string Text109() { return _text109; }
    internal static string Text110() { return _text110; }
    internal static string Text111() { return _text111; }
    internal static string Text112() { return _text112; }
    internal static string Text113() { return _text113; }
    internal static string Text114() { return _text114; }
    internal static string Text115() { return _text115; }
    internal static string Text116() { return _text116; }
    internal static string Text117() { return _text117; }
    internal static string Text118() { return _text118; }
    internal static string Text119() { return _text119; }
    internal static string Text120() { return _text120; }
    internal static string Text121() { return _text121; }
    internal static string Text122() { return _text122; }
    internal static string Text123() { return _text123; }
    internal static string Text124() { return _text124; }
    internal static string Text125() { return _text125; }
    internal static string Text126() { return _text126; }
    internal static string Text127() { return _text127; }
    internal static string Text128() { return _text128; }
    internal static string Text129() { return _text129; }
    internal static string Text130() { return _text130; }
    internal static string Text131() { return _text131; }
    internal static string Text132() { return _text132; }
    internal static string Text133() { return _text133; }
    internal static string Text134() { return _text134; }
    internal static string Text135() { return _text135; }
    internal static string Text136() { return _text136; }
    internal static string Text137() { return _text137; }
    internal static string Text138() { return _text138; }
    internal static string Text139() { return _text139; }
    internal static string Text140() { return _text140; }
    internal static string Text141() { return _text141; }
    internal static string Text142() { return _text142; }
    internal static string Text143() { return _text143; }
    internal static string Text144() { return _text144; }
    internal static string Text145() { return _text145; }
    internal static string Text146() { return _text146; }
    internal static string Text147() { return _text147; }
    internal static string Text148() { return _text148; }
    internal static string Text149() { return _text149; }
    internal static string Text150() { return _text150; }
    internal static string Text151() { return _text151; }
    internal static string Text152() { return _text152; }
    internal static string Text153() { return _text153; }
    internal static string Text154() { return _text154; }
    internal static string Text155() { return _text155; }
    internal static string Text156() { return _text156; }
    internal static string Text157() { return _text157; }
    internal static string Text158() { return _text158; }
    internal static string Text159() { return _text159; }
    internal static string Text160() { return _text160; }
    internal static string Text161() { return _text161; }
    internal static string Text162() { return _text162; }
    /// <summary>
    /// Adding a text takes three matching pieces: a field, an assignment in InitializeStrings and
    /// an accessor here. They are linked only by name, so a field without an assignment makes its
    /// accessor return null.
    /// </summary>
    internal static string Text163() { return _text163; }
}
