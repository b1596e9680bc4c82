namespace ixtaTra.Core.Models
{
    public enum InvoiceKind : byte
    {
        PaymentReceipt = 10,                //10: to Αποδειξη Είσπραξης
        SalesReceipt = 11,                  //11: to Αποδειξη Λιανικής Πώλησης    
        ReceiptForServicesRendered = 12,    //12: to Αποδειξη παροχης υπηρεσιων
        CreditNote = 13,                    //13: to Πιστωτικό Στοιχείο
        Invoice = 20,                       //20: to Τιμολογιο Πωλησης
        InvoiceDeliveryNote = 21,           //21. to Δελτιο Αποστολης
        InvoiceForServicesRendered = 22,    //22. to Τιμολογιο παροχης υπηρεσιων
        CreditInvoice = 23,                 //23. to Πιστωτικο Τιμολογιο
        DeliveryNote = 30,                  //30. to Δελτιο Πρακτικων Αποστολης
        ReceivingReport = 31,               //31: to Deliveri Note
        RequisitionSlip = 33,               //33: to Προσωρινο Δελτίο Αποστολής
        SelfDeliveryNote = 34,              //34: to Δελτίο Αποστολής Παράδοσης Εσωτερικής Χρήσης(πρατήριο)
    }
}
