INSERT INTO Categores (CategoryId, Name, Depart, Sort) VALUES
(1, '服装', 1, 1),
(2, '男装', 2, 2),
(3, '衬衫', 3, 3),
(4, '女装', 2, 4),
(5, '数码', 1, 5),
(6, '手机', 2, 6);
